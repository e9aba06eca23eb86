/*
 * Pairs an ownership record with the time it was created.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class WifiModletOwnershipInfoWithDate
    {
        public WifiModletOwnershipInfo OwnershipInfo { get; set; }

        public DateTime CreatedAt {get;set;}

    }
}
