using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    /// <summary>
    /// Location sent by the client; both fields are ints.
    /// </summary>
    public class ClientLocation
    {
        [JsonProperty("addressId")]
        public int AddressId;

        [JsonProperty("nickname")]
        public int Nickname;
    }
}
