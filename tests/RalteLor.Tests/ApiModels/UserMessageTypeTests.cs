using RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer;
using RalteLor.API.Models.SQS;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class UserMessageTypeTests
    {
        [Fact]
        public void A_thermostat_state_trigger_tells_the_user_the_device_switched()
        {
            var types = new UserMessageTypeClass();
            var type = types.TriggeredMessageToUserMessageType(TriggeredMessageType.SetThermostatState);

            Assert.Equal(UserMessageType.DeviceOnOff, type);
            // The mapped type must also pass IsUserMessage, or the switch would never reach the
            // user.
            Assert.True(types.IsUserMessage(type));
        }

        [Fact]
        public void Other_triggers_give_no_user_message()
        {
            Assert.Equal(UserMessageType.None, new UserMessageTypeClass().TriggeredMessageToUserMessageType(TriggeredMessageType.SetSchedule));
        }

        [Fact]
        public void User_messages_lie_below_128()
        {
            // 128 is cast because it sits just past the user range and needs no named member.
            Assert.False(new UserMessageTypeClass().IsUserMessage((UserMessageType)128));
        }
    }
}
