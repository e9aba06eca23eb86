/*
 * Checks that JSON shaped like the API's replies deserializes with Json.NET into three models, and
 * that the location id and the nickname survive. 40000 is above 32767, the largest short, so the
 * ids read back only if both models hold the location id in a wider type.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.ViewModels;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class LocationModelTests
    {
        [Fact]
        public void A_location_id_past_a_short_and_a_room_nickname_are_read_as_sent()
        {
            var modlet = JsonConvert.DeserializeObject<ModletViewModel>(
                "{\"isBN\":false,\"locationId\":40000,\"locationName\":\"Attic\",\"macAddress\":\"9A3B154100A21300\"," +
                "\"modletChannels\":[],\"modletId\":502,\"modletName\":\"Bedroom\",\"productType\":\"modlet\"}");
            var found = JsonConvert.DeserializeObject<ClientModlet>("{\"locationId\":40000}");
            var location = JsonConvert.DeserializeObject<ClientLocation>("{\"addressId\":3,\"nickname\":\"Kitchen\"}");

            Assert.Equal(40000, modlet.LocationId);
            Assert.Equal(40000, found.LocationId);
            Assert.Equal("Kitchen", location.Nickname);
        }
    }
}
