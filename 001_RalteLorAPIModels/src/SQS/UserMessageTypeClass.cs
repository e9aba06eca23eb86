/*
 * Classifies UserMessageType values by their byte value and maps triggered thermostat messages to
 * user message types.
 */
using RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer;

namespace RalteLor.API.Models.SQS
{
	public class UserMessageTypeClass
	{
		private const byte UserMessageUpperThreshold = 128;

		/// <summary>
		/// Byte values 0 to 127 count as user messages: 5 does, 200 does not.
		/// </summary>
		public bool IsUserMessage(UserMessageType t) { return ((byte)t) < UserMessageUpperThreshold; }

		public UserMessageType TriggeredMessageToUserMessageType(TriggeredMessageType triggeredMessage)
		{
			switch (triggeredMessage)
			{
				case TriggeredMessageType.SetThermostatState: return UserMessageType.DeviceOnOff;
				case TriggeredMessageType.SetThermostatTargetTemp: return UserMessageType.SetTempChanged;
				// Every other triggered type maps to None.
				default: return UserMessageType.None;
			}
		}
	}
}
