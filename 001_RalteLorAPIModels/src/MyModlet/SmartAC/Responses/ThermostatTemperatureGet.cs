/*
 * Response describing a thermostat: its current and set temperatures, its current state, and a
 * requested set temperature and requested state, each paired with a pending flag. The current
 * state travels as a string, while the requested state is an integer.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class ThermostatTemperatureGet : APIResponse
	{
		[JsonProperty("setTemperature")]
		public int SetTemperature { get; set; }

		[JsonProperty("setTemperatureRequest")]
		public int SetTemperatureRequest { get; set; }

		[JsonProperty("setTemperatureRequestPending")]
		public bool SetTemperatureRequestPending { get; set; }

		[JsonProperty("currentTemperature")]
		public int CurrentTemperature { get; set; }

		[JsonProperty("currentThermostatState")]
		public string CurrentThermostatState { get; set; }

		[JsonProperty("thermostatStateRequest")]
		public int ThermostatStateRequest { get; set; }

		[JsonProperty("thermostatStateRequestPending")]
		public bool ThermostatStateRequestPending { get; set; }
	}
}
