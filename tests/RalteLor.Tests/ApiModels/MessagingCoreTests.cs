/*
 * Checks the log text that request and response types build in ToString, the error message built
 * from a failed request, server URL assembly and two message-type classifiers. Expected strings
 * are exact, including separators and trailing spaces, so any change to a ToString format must be
 * mirrored here.
 */
using RalteLor.API.Models.MyModlet.Messaging.Core;
using RalteLor.API.Models.MyModlet.Messaging.Core.Authenticated;
using RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer;
using Xunit;
using Anonymous = RalteLor.API.Models.MyModlet.Messaging.Core.Anonymous;

namespace RalteLor.Tests.ApiModels
{
    public class MessagingCoreTests
    {
        [Fact]
        public void An_authenticated_request_logs_its_ids_and_headers_but_masks_the_token()
        {
            var request = new LpRequest
            {
                UserId = 42,
                DongleId = 7,
                DongleMac = "AB",
                ClientKey = "key",
                AuthenticationToken = "secret-token",
                RequestedMessages = new List<MessageHeader<MessageType>>
                {
                    new MessageHeader<MessageType> { MessageType = MessageType.Schedules, Version = 3 },
                    new MessageHeader<MessageType> { MessageType = MessageType.ThermostatStates },
                },
            };

            // The token prints as *** while the other fields print as given; each requested header
            // adds "Type: …; V: …;" inside the braces, and a header with no Version leaves V
            // empty. Doubled braces in the interpolated string are literal braces.
            Assert.Equal($"UserId: 42, DongleId: 7, DongleMac: AB, AuthToken: ***, ClientKey: key [Uid: {request.RequestUid}] {{ Type: Schedules; V: 3; Type: ThermostatStates; V: ;}}", request.ToString());
        }

        [Fact]
        public void Without_a_token_or_headers_the_log_text_stays_well_formed_and_names_a_failed_request()
        {
            var request = new LpRequest { UserId = 42 };
            // Unset fields print as nothing, leaving two spaces before [Uid, and with no headers
            // the braces stay as {}.
            var text = $"UserId: 42, DongleId: , DongleMac: , AuthToken: , ClientKey:  [Uid: {request.RequestUid}] {{}}";

            Assert.Equal(text, request.ToString());
            // The message wraps the request's own text and ends with a space.
            Assert.Equal($"Failed to authenticate request {text} ", new AuthenticationErrorResponse<MessageType>(request).ErrorMessge);
        }

        [Fact]
        public void An_anonymous_request_has_its_own_id_and_logs_the_dongle_but_not_the_client_key()
        {
            var request = new Anonymous.LpRequest { DongleMac = "AB", ClientKey = "key" };

            // Each new anonymous request gets its own RequestUid, different from an empty Guid and
            // from another request's.
            Assert.NotEqual(Guid.Empty, request.RequestUid);
            Assert.NotEqual(new Anonymous.LpRequest().RequestUid, request.RequestUid);
            // Only the MAC is logged; the client key set above stays out of the text.
            Assert.Equal($"DongleMac: AB [Uid: {request.RequestUid}] {{}}", request.ToString());
        }

        [Fact]
        public void A_response_logs_its_message_count_and_headers()
        {
            var response = new Response<MessageType>
            {
                Messages = new List<Message<MessageType>>
                {
                    new Message<MessageType> { Header = new MessageHeader<MessageType> { MessageType = MessageType.Schedules, Version = 1 } },
                    new Message<MessageType>(),
                },
            };

            // The count comes first; the headerless second message adds only "; ", and an empty
            // response prints just the count.
            Assert.Equal("Msg. count: 2; Type: Schedules; V: 1; ; ", response.ToString());
            Assert.Equal("Msg. count: 0; ", new Response<MessageType>().ToString());
        }

        [Fact]
        public void The_server_url_is_built_from_its_parts()
        {
            var connection = new MessagingServerConnection { Scheme = "https", Host = "messaging.example.com", Port = 8443, Path = "lp/poll" };

            Assert.Equal("https://messaging.example.com:8443/lp/poll", connection.GetServerUrl());
        }

        [Theory]
        [InlineData(MessageType.RemComRemoteAttached, true)]
        [InlineData(MessageType.RemComNwkOpenConfirm, false)]
        public void Only_the_remote_messages_are_wifi_exceptions(MessageType type, bool expected)
        {
            Assert.Equal(expected, MessageTypeHelper.IsWifiMessageException(type));
        }

        [Theory]
        [InlineData(TriggeredMessageType.SetHeatingMode, true)]
        [InlineData(TriggeredMessageType.WifiModletClaimed, false)]
        public void Triggered_messages_below_128_are_device_messages(TriggeredMessageType type, bool expected)
        {
            // IsDeviceMessage is an instance method, so a TriggeredMessageTypeClass is created for
            // the call.
            Assert.Equal(expected, new TriggeredMessageTypeClass().IsDeviceMessage(type));
        }
    }
}
