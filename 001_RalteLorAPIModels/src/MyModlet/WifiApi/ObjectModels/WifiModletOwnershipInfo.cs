/*
 * Ownership record that ties a device to its id, company key, user, dongle, remote and time zone
 * id. Clone gives an independent copy, and ToString gives a one-line form for logs.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    using System;

    public class WifiModletOwnershipInfo : IWifiModletOwnershipInfo, ICloneable<IWifiModletOwnershipInfo>
    {
        public string ModletMac { get; set; }
        public int ModletId { get; set; }
        public string CompanyKey { get; set; }
        public int UserId { get; set; }
        public int DongleId { get; set; }
        public string DongleMac { get; set; }
        public string RemoteMac { get; set; }
        public string TimezoneInfoIdString { get; set; }

        /// <summary>
        /// Copies all eight properties. They are all strings or ints, and strings are immutable, so
        /// later changes to the copy never reach the original.
        /// </summary>
        public IWifiModletOwnershipInfo Clone()
        {
            return new WifiModletOwnershipInfo
            {
                ModletMac = this.ModletMac,
                CompanyKey = this.CompanyKey,
                DongleId = this.DongleId,
                DongleMac = this.DongleMac,
                ModletId = this.ModletId,
                RemoteMac = this.RemoteMac,
                UserId = this.UserId,
                TimezoneInfoIdString = this.TimezoneInfoIdString
            };
        }

        public override string ToString()
        {
            // Example: ModletId 5 and UserId 9 print as ModletId: 5, UserId: 9. Null strings print
            // as empty.
            return $"<WifiModletOwnershipInfo - ModletMac: {this.ModletMac}, ModletId: {this.ModletId}, CompanyKey: {this.CompanyKey}, UserId: {this.UserId}, DongleId: {this.DongleId}, DongleMac: {this.DongleMac}, RemoteMac: {this.RemoteMac}, TimeZoneInfoId: {this.TimezoneInfoIdString}>";
        }
    }
}
