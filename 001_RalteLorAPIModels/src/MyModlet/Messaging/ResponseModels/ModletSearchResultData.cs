/*
 * Describes a modlet found during search: addresses, hardware and firmware versions, owning
 * dongle, optional address id, type and channel list. SubType gives the outcome; its default 0 is
 * the error case, so an unset value reads as ModletCommissioningError.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Infrastructure;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;

namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ModletSearchResultData
    {
        public string MacAddress { get; set; }

        public string NwkAdr { get; set; }

        public string HWVersion { get; set; }

        public string FWVersion { get; set; }

        public string DongleMac { get; set; }

        /// <summary>
        /// Nullable, so a missing address id stays null rather than becoming 0.
        /// </summary>
        public int? AddressId { get; set; }
        
        public ModletRemCommResultSubType SubType { get; set; }

        public ModletType ModletType { get; set; }

        public IEnumerable<ClientModletChannel> ModletChannels { get; set; }

        public enum ModletRemCommResultSubType
        {
            ModletCommissioningError = 0,

            ThermJoinedInsteadOfModlet = 1,

            NewModletFound = 2,

            ModletRejoined = 3
        }
	}
}
