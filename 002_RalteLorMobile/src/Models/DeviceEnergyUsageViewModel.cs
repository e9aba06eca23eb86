/*
 * Holds a device name with average power and energy as display strings, each rounded to one
 * decimal place and suffixed with W or kWh.
 */
using System;

namespace RalteLor.Mobile.Models
{
    public class DeviceEnergyUsageViewModel
    {
        public string DeviceName { get; set; }
        public string AvgPower { get; set; }
        public string AvgEnergy { get; set; }

        public DeviceEnergyUsageViewModel( string deviceName, double avgPower, double avgEnergy )
        {
            DeviceName = deviceName;
            AvgPower = Math.Round( avgPower, 1 ) + " W";
            AvgEnergy = Math.Round( avgEnergy, 1 ) + " kWh";
        }
    }
}
