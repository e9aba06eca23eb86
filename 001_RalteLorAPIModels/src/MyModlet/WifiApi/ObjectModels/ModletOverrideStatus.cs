/*
 * Override state of one device reported through its dongle, with an update time.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ModletOverrideStatus
    {
        public string MacAddress { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsOverridden { get; set; }
        public string DongleMac { get; set; }
    }
}
