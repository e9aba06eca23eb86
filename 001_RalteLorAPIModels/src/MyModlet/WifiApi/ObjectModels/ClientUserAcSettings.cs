namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientUserAcSettings
    {
        /// <summary>
        /// Time after an On/Off command without 30% of thermostatted on/off's that we will automatically x-band804 the device. Between 0 and 604,800
        /// (one week, the maximum for x-band804)
        /// </summary>
        public int TimeOut { get; set; }
        /// <summary>
        /// Time for a thermostat to respond to an AC On/Off command
        /// </summary>
        public int ThermostatResponseTime { get; set; }
        /// <summary>
        /// Temperature swing before triggering a thermostatted AC On/Off
        /// </summary>
        public int Swing { get; set; }
        /// <summary>
        /// Lowest thermostat set point allowed.
        /// </summary>
        public int TsMin { get; set; }
        /// <summary>
        /// Highest thermostat set point allowed.
        /// </summary>
        public int TsMax { get; set; }
    }
}
