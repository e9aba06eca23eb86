/*
 * Network-rooted XML carrying only the client element, with no mac_addr.
 */
using System.Xml.Serialization;

namespace RalteLor.Mobile.Models.Xml
{
    [XmlRoot(ElementName = "network")]
    public class SelectNetwork
    {
        [XmlElement(ElementName = "client")]
        public Client Client { get; set; }
    }
}
