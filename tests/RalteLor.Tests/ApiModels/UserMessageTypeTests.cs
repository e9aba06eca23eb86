/*
 * Checks how UserMessageTypeClass maps triggered messages to user message types. The two
 * thermostat triggers map to user-visible types, an unrelated trigger maps to None, and
 * IsUserMessage rejects the value 128.
 */
using RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer;
using RalteLor.API.Models.SQS;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class UserMessageTypeTests
    {
        [Fact]
        public void Thermostat_triggers_tell_the_user_the_device_switched_or_its_set_temperature_changed()
        {
            var types = new UserMessageTypeClass();
            // A change of the thermostat's state is reported to the user as DeviceOnOff, and that
            // result must count as a user message.
            var type = types.TriggeredMessageToUserMessageType(TriggeredMessageType.SetThermostatState);

            Assert.Equal(UserMessageType.DeviceOnOff, type);
            Assert.True(types.IsUserMessage(type));
            Assert.Equal(UserMessageType.SetTempChanged, types.TriggeredMessageToUserMessageType(TriggeredMessageType.SetThermostatTargetTemp));
        }

        [Fact]
        public void Other_triggers_give_no_user_message()
        {
            Assert.Equal(UserMessageType.None, new UserMessageTypeClass().TriggeredMessageToUserMessageType(TriggeredMessageType.SetSchedule));
        }

        [Fact]
        public void User_messages_lie_below_128()
        {
            // 128 is cast in directly rather than named, so the test pins the boundary itself as
            // outside the user messages.
            Assert.False(new UserMessageTypeClass().IsUserMessage((UserMessageType)128));
        }
    }
}
