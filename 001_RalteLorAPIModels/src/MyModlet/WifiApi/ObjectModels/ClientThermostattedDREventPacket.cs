/*
 * Bundles up to four events for one device in the fixed slots D1 to D4, together with an event
 * count and a minimum and maximum temperature.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientThermostattedDREventPacket
    {
        public string MacAddress { get; set; }
        public int numEvents { get; set; }
        public int drMinTemp { get; set; }
        public int drMaxTemp { get; set; }
        public ClientThermostattedDREvent D1 { get; set; }
        public ClientThermostattedDREvent D2 { get; set; }
        public ClientThermostattedDREvent D3 { get; set; }
        public ClientThermostattedDREvent D4 { get; set; }

    }
}
