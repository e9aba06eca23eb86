/*
 * XML shapes for a network document used with XmlSerializer. The network root holds a mac_addr
 * string and a client element; client holds a wireless child with ssid, password, channel,
 * security and wepauth, and an ip child with ip_type. SelectNetwork reuses Client under the same
 * root name. Wireless.Channel is an int, so its text must parse as an integer.
 */
using System.Xml.Serialization;

namespace RalteLor.Mobile.Models.Xml
{
    [XmlRoot(ElementName = "network")]
    public class Network
    {
        [XmlElement(ElementName = "client")]
        public Client Client { get; set; }

        [XmlElement(ElementName = "mac_addr")]
        public string MacAddress { get; set; }
    }

    public class Client
    {
        [XmlElement(ElementName = "wireless")]
        public Wireless Wireless { get; set; }

        [XmlElement(ElementName = "ip")]
        public Ip Ip { get; set; }
    }

    public class Ip
    {
        [XmlElement(ElementName = "ip_type")]
        public string IpType { get; set; }
    }

    public class Wireless
    {
        [XmlElement(ElementName = "ssid")]
        public string SSID { get; set; }

        [XmlElement(ElementName = "password")]
        public string Password { get; set; }

        [XmlElement(ElementName = "channel")]
        public int Channel { get; set; }

        [XmlElement(ElementName = "security")]
        public string Security { get; set; }

        [XmlElement(ElementName = "wepauth")]
        public string Wepauth { get; set; }
    }
}
