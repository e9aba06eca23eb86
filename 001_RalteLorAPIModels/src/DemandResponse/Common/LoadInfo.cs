/*
 * Five small wrappers, each holding one vendor's device info under its own JSON name: LGE, GE,
 * Ecobee, CalAmp and Dalbera. The Devices GetAll reply keeps one list of each, so every list
 * element is a wrapper rather than bare device info. The GE and LGE device types come in through
 * aliases, and each field starts null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.CalAmp.Common;
using RalteLor.API.Models.Ecobee.Common;
using GEDevice = RalteLor.API.Models.GE.Common.GEDeviceInfo;
using LGEDevice = RalteLor.API.Models.LGE.Common.LGEDeviceInfo;
using RalteLor.API.Models.Dalbera.Common;

namespace RalteLor.API.Models.DemandResponse.Common
{
    public class LGEDRLoad
    {
        [JsonProperty(PropertyName = "lgeDeviceInfo")]
        public LGEDevice LGEDeviceInfo;
    }

    public class GEDRLoad
    {
        [JsonProperty(PropertyName = "geDeviceInfo")]
        public GEDevice GEDevice;
    }

    public class EcobeeDRLoad
    {
        [JsonProperty(PropertyName = "ecobeeDeviceInfo")]
        public EcobeeDeviceInfo EcobeeDevice;
    }

    public class CalAmpLoad
    {
        [JsonProperty(PropertyName = "calAmpDeviceInfo")]
        public CalAmpDeviceInfo CalAmpDevice;
    }

    public class DalberaDRLoad
    {
        [JsonProperty(PropertyName = "dalberaDeviceInfo")]
        public DalberaDeviceInfo DalberaDevice;
    }
}
