/*
 * Result of a Wi-Fi modlet search: the found modlet, its address id, the user's appliances, device
 * types and locations, its ModletType and a rejoin flag. No member has a JsonProperty, so each one
 * serializes under its own name.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Infrastructure;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Commissioning.Responses
{
    public class SearchForWiFiModlet : APIResponse
    {
        /// <summary>
        /// ModletCommissioningError is 0, so an unset value reads as that error. The other members
        /// count up from 1 to 3.
        /// </summary>
        public enum ModletRemCommResultSubType
        {
            ModletCommissioningError = 0,
            ThermJoinedInsteadOfModlet,
            NewModletFound,
            ModletRejoined
        };


        public ClientModlet ClientModlet { get; set; }
        public int? AddressId { get; set; }
        public List<ClientAppliance> UserAppliances;
        public List<DeviceTypeViewModel> UserDeviceTypes;
        public List<LocationViewModel> UserLocations;

        public ModletType ModletType { get; set; }
        public bool IsRejoin { get; set; }
    }
}
