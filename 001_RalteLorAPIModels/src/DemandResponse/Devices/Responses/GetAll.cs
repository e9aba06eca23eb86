/*
 * Device listing reply holding one list per vendor, LGE, GE, Ecobee, CalAmp and Dalbera, with each
 * element a wrapper type defined in LoadInfo.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Ecobee.Common;
using RalteLor.API.Models.DemandResponse.Common;
using RalteLor.API.Models.Dalbera.Common;

namespace RalteLor.API.Models.DemandResponse.Devices.Responses
{
    #region GetAll
    public class GetAll : APIResponse
    {
        /// <summary>
        /// All five lists start empty, so a vendor with no devices serializes as an empty array
        /// rather than null, and callers can add entries without checks.
        /// </summary>
        public GetAll()
        {
            LGEDevices = new List<LGEDRLoad>();
            GEDevices = new List<GEDRLoad>();
            EcoBeeDevices = new List<EcobeeDRLoad>();
            CalAmpDevices = new List<CalAmpLoad>();
            dalberaDevices = new List<DalberaDRLoad>();
        }

        [JsonProperty(PropertyName = "lgeDevices")]
        public List<LGEDRLoad> LGEDevices;

        [JsonProperty(PropertyName = "geDevices")]
        public List<GEDRLoad> GEDevices;

        [JsonProperty(PropertyName = "ecobeeDevices")]
        public List<EcobeeDRLoad> EcoBeeDevices;

        [JsonProperty(PropertyName = "calAmpDevices")]
        public List<CalAmpLoad> CalAmpDevices;

        [JsonProperty(PropertyName = "dalberaDevices")]
        public List<DalberaDRLoad> dalberaDevices;
    }
    #endregion
}
