/*
 * Network-rooted XML whose mode element, held in the Client property, the constructor sets to
 * "client".
 */
using System.Xml.Serialization;

namespace RalteLor.Mobile.Models.Xml
{
    [XmlRoot(ElementName = "network")]
    public class SwitchAp
    {
        [XmlElement(ElementName = "mode")]
        public string Client { get; set; }

        public SwitchAp()
        {
            Client = "client";
        }
    }
}
