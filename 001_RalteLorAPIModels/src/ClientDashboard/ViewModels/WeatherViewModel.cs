/*
 * A snapshot of weather readings: three double temperatures, cloud text, integer humidity, a
 * DateTime and an icon string; no units or time zone are fixed here.
 */
using System;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class WeatherViewModel
    {
        #region Properties
        public double TempCurrent { get; set; }
        public double TempMin { get; set; }
        public double TempMax { get; set; }
        public string Clouds { get; set; }
        public int Humidity { get; set; }
        public DateTime Time { get; set; }
        public string Icon { get; set; }
        #endregion  
    }
}
