using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    /// <summary>
    /// Location sent by the client: its address id and its nickname, a name such as a room's.
    /// </summary>
    public class ClientLocation
    {
        [JsonProperty("addressId")]
        public int AddressId;

        [JsonProperty("nickname")]
        public string Nickname;
    }
}
