/*
 * Status of one device behind a dongle, with an update time and an OTA flag.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ModletStatus
    {
        public string MacAddress { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsOTA { get; set; }
        public string DongleMac { get; set; }
    }
}
