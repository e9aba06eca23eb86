/*
 * JSON shape of pet mode: an on flag plus the user-set and pet-set temperatures as floats.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;

    public class PetModeViewModel
    {
        [JsonProperty("isOn")]
        public bool IsOn;

        [JsonProperty("userSetTemperature")]
        public float UserSetTemperature;

        [JsonProperty("petSetTemperature")]
        public float PetSetTemperature;
    }
}
