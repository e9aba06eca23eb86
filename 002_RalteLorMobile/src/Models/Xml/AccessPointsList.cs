/*
 * XmlSerializer maps an ap_list root to a list of AccessPoint entries, one per repeated ap
 * element, each with index, ssid, rssi, nw_type, security and channel children. Index and Channel
 * are ints, so non-numeric text in them makes deserialization throw, while rssi is kept as a
 * string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalteLor.Mobile.Models.Xml
{
    [XmlRoot(ElementName = "ap_list")]
    public class AccessPointsList
    {
        [XmlElement(ElementName = "ap")]
        public List<AccessPoint> AccessPoints { get; set; }
    }

    public class AccessPoint
    {
        [XmlElement(ElementName = "index")]
        public int Index { get; set; }

        [XmlElement(ElementName = "ssid")]
        public string SSID { get; set; }

        [XmlElement(ElementName = "rssi")]
        public string RSSI { get; set; }

        [XmlElement(ElementName = "nw_type")]
        public string NetworkType { get; set; }

        [XmlElement(ElementName = "security")]
        public string Security { get; set; }

        [XmlElement(ElementName = "channel")]
        public int Channel { get; set; }
    }
}
