/*
 * Display model for a scanned access point. The constructor copies every public AccessPoint
 * property onto itself by reflection, then derives the name, a signal icon resource and whether
 * the network is secured.
 */
using System.Reflection;

using RalteLor.Mobile.Models.Xml;

namespace RalteLor.Mobile.Models.MobileViewModels
{
	public class WiFiViewModel : AccessPoint
	{
        public string ApName { get; set; }
		public string SignalStrength { get; set; }
		public bool IsSecured { get; set; }

		public WiFiViewModel()
		{

		}

        public WiFiViewModel(AccessPoint baseModel)
        {
			foreach (PropertyInfo baseProperty in typeof(AccessPoint).GetProperties())
			{
				PropertyInfo property = typeof(AccessPoint).GetProperty(baseProperty.Name);
				if (property != null)
					property.SetValue(this, baseProperty.GetValue(baseModel));
			}

            ApName = baseModel.SSID;
            SignalStrength = GetWiFiSignalStrength(baseModel.RSSI);
			// Only a Security value of exactly "none" counts as unsecured.
			IsSecured = baseModel.Security == "none" ? false : true;
        }

		/// <summary>
		/// Smaller values mean a stronger signal: below 50 is full, 50 to 69 moderate, 70 and up
		/// weak; int.Parse throws on non-numeric text.
		/// </summary>
		public string GetWiFiSignalStrength(string RSSIString)
		{
			int signalPower = int.Parse(RSSIString);
			if (signalPower < 50)
				return "resource://RalteLor.Mobile.ViewHelpers.icon_wifi_full.svg";
			else if (signalPower >= 50 && signalPower < 70)
				return "resource://RalteLor.Mobile.ViewHelpers.icon_wifi_moderate.svg";
			return "resource://RalteLor.Mobile.ViewHelpers.icon_wifi_weak.svg";
		}
	}
}
