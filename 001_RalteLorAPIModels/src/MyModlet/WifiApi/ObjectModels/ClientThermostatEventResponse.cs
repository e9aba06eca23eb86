/*
 * Thermostat status snapshot for one device channel. It covers the current and target
 * temperatures, the on flags, demand response state with its event id, window and temperatures,
 * and settings such as the minimum, maximum and swing.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientThermostatEventResponse
    {
        public string MacAddress { get; set; }
        public byte ChannelPosition { get; set; }
        public int CurrentTemp { get; set; }
        public int TargetTemp { get; set; }
        public bool ThermostatOn { get; set; }
        public bool RemoteOTA { get; set; }
        public bool ACon { get; set; }
        public bool DrHappening { get; set; }
        public int DREvtID { get; set; }
        /// <summary>
        /// DRstart and DRstop are non-nullable DateTime values, so they hold DateTime.MinValue
        /// until they are set.
        /// </summary>
        public DateTime DRstart { get; set; }
        public DateTime DRstop { get; set; }
        public int DrTemp { get; set; }
        public int TempB4Dr { get; set; }
        public int TsMin { get; set; }
        public int TsMax { get; set; }
        public int Tswing { get; set; }
        public int RemoteTO { get; set; }
        public int Tstat_tresp { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
