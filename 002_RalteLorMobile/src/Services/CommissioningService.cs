/*
 * Drives device commissioning in two ways: calls through CommissioningApiService exchange XML with
 * the attached device (MAC address, visible Wi-Fi networks, network choice, mode switch), while
 * calls through MyModletApiService send request models and parse the JSON replies into matching
 * response models. XML replies are read with XmlSerializer. When the in-progress modlet's MAC
 * contains "4F80", the access-point list first goes through sanitize so that SSIDs containing & <
 * > " ' can be parsed. The network-selection XML is built by hand with its SSID and password
 * escaped. The only state is the AppService passed in, which supplies both API services.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.Requests;
using RalteLor.API.Models.MyModlet.Commissioning.Responses;
using RalteLor.Mobile.Models.Xml;

namespace RalteLor.Mobile.Services
{
    public class CommissioningService : ICommissioningService
    {
        /// <summary>
        /// Every request in this class goes out through this object's two API services.
        /// </summary>
        private AppService _appService;

        public CommissioningService(AppService app)
        {
            _appService = app;
        }

        /// <summary>
        /// Gets the Mac address of the device, responds in XML
        /// </summary>
        /// <returns>An XML reposne deserialized into a Network object.</returns>
        public async Task<Network> GetMacAddress()
        {
            // Any reply that contains the text "Error" anywhere counts as a failure, and null is
            // returned without parsing.
            var response = await _appService.CommissioningApiService.MakeWebRequest(CommissioningRequestType.GetMacAddress, null, null, null, null, 10);
            var serializer = new XmlSerializer(typeof(Network));
            Network network = null;
            if (!response.Contains("Error"))
            {
                try
                {
                    // Parse failures are swallowed, so callers get null both for an error reply
                    // and for XML that does not fit Network.
                    network = (Network)serializer.Deserialize(new StringReader(response));
                    // If parsing succeeds but MacAddress is null, this call throws and the catch
                    // swallows it, so the Network is still returned with MacAddress null.
                    network.MacAddress = ParseRawXMLMacAddress(network.MacAddress);
                }
                catch (Exception e)
                {
                }

            }

            return network;
        }

        /// <summary>
        /// Gets a list of wifi networks and returns those in an access points list object
        /// </summary>
        /// <returns>An XML deserialized into an AccessPointsList object</returns>
        public async Task<AccessPointsList> GetAPList()
        {
            // This is created before the try so that a failure in the request, sanitize or parse
            // returns an empty list instead of null.
            AccessPointsList apList = new AccessPointsList();
            try
            {
                var response = await _appService.CommissioningApiService.MakeWebRequest(CommissioningRequestType.GetApList, null, null, null, null, 10);
                // Reads the MAC of the modlet being commissioned from static App state, so that
                // value must be set before this call; if it is null, the exception is caught and
                // an empty list is returned.
                if (RalteLor.Mobile.Views.App.CommissionInProgessModlet.MacAddress.Contains("4F80"))
                {
                    response = sanitize(response);
                }

                var serializer = new XmlSerializer(typeof(AccessPointsList));
                apList = (AccessPointsList)serializer.Deserialize(new StringReader(response));

                return apList;
            }
            catch (Exception e)
            {
                return apList;
            }
        }

        // The Two methods below are a fix for network names that contain special XML characters in their name
        // E.G & < > " '
        private string sanitize(string xmlString)
        {
            string xmlOpenToken = "<ssid>";
            // On a string, LINQ Count() counts the characters, so this equals the tag's length.
            int xmlOpenTokenCount = xmlOpenToken.Count();

            string xmlCloseToken = "</ssid>";
            int xmlCloseTokenCount = xmlCloseToken.Count();

            int offset = 0;

            int tokenIndex = 0;
            int closeTokenIndex = 0;

            do
            {
                // Each pass searches for both tags at or after offset, escapes the text between
                // them and splices it back into the string. It then moves offset past the
                // rewritten close tag, so escaped text is never scanned again.
                tokenIndex = xmlString.IndexOf(xmlOpenToken, offset);
                // The do-while ends once no "</ssid>" remains at or after offset.
                closeTokenIndex = xmlString.IndexOf(xmlCloseToken, offset);
                if (tokenIndex != -1)
                {
                    // Each open tag needs a close tag after it; the length is the gap between the
                    // end of "<ssid>" and the start of "</ssid>".
                    string subString = xmlString.Substring(tokenIndex + xmlOpenTokenCount, closeTokenIndex - tokenIndex - xmlOpenTokenCount);
                    // Escape turns & < > " ' into entities, e.g. "Tom&Jerry" becomes
                    // "Tom&amp;Jerry".
                    string newString = SecurityElement.Escape(subString);
                    xmlString = xmlString.Substring(0, tokenIndex + xmlOpenTokenCount) + newString + xmlString.Substring(closeTokenIndex);
                    // Example: for "<ssid>A&B</ssid>", tokenIndex 0 and closeTokenIndex 9 give
                    // "A&B", which becomes "A&amp;B" (7 characters); offset = 0 + 6 + 7 + 7 = 20,
                    // the string's end, so the next pass finds neither tag and the loop stops.
                    offset = tokenIndex + xmlOpenTokenCount + newString.Count() + xmlCloseTokenCount;
                }

            } while (closeTokenIndex != -1);


            return xmlString;
        }

        /// <summary>
        /// Builds a new string by appending pieces around each "&lt;ssid&gt;". Where an open tag
        /// has no later "&lt;/ssid&gt;", it appends "]]&gt;" and ends the walk, then appends the
        /// rest of the text from nextCLdTokenIndex.
        /// </summary>
        private string sanitizeResponse(string myString)
        {
            var sanitized = "";

            string xmlOpenToken = "<ssid>";
            int xmlOpenTokenCount = xmlOpenToken.Count();

            string xmlCloseToken = "</ssid>";

            int tokenIndex = -1, offset = 0, nextCLdTokenIndex = 0;


            do
            {

                tokenIndex = myString.IndexOf(xmlOpenToken, offset);
                if (tokenIndex != -1)
                {
                    sanitized += myString.Substring(offset, tokenIndex + xmlOpenTokenCount);
                    nextCLdTokenIndex = myString.IndexOf(xmlCloseToken, tokenIndex);
                    if (nextCLdTokenIndex != -1)
                    {
                        sanitized += myString.Substring(tokenIndex + xmlOpenTokenCount, nextCLdTokenIndex);
                    }
                    else
                    {
                        sanitized += "]]>";
                        nextCLdTokenIndex = tokenIndex + xmlOpenTokenCount;
                        tokenIndex = -1;
                    }
                    offset = nextCLdTokenIndex;
                }
            }
            while (tokenIndex != -1);

            sanitized += myString.Substring(nextCLdTokenIndex, myString.Count());

            return sanitized;
        }

        /// <summary>
        /// Asks the attached device to select that wifi network associated with the supplied network object
        /// </summary>
        /// <param name="networkRequest">A SelectNetwork object containing the properties below
        ///     1. Client is an object
        ///        a) Wireless is an object 
        ///            1. SSID is a string for the Wifi network's SSID
        ///            2. Password is a string for the Wifi network's password
        ///            3. Channel is an interger for the Wifi's network channel
        ///            4. Security is a string for the Wifi's security such as WPA, WPA2-PSK-AES etc
        ///     </param>
        /// <returns>The device's response.</returns>
        public async Task<String> SelectWifiNetwork(SelectNetwork networkRequest)
        {

            var networkRequestSerializer = new XmlSerializer(typeof(SelectNetwork));
            string myPayload = "";
            {
                // Client and Wireless must be non-null here, and Channel is turned into text with
                // ToString before it goes into the payload.
                myPayload = setXmlSelectNetworkPayload(networkRequest.Client.Wireless.SSID, networkRequest.Client.Wireless.Password, networkRequest.Client.Wireless.Security, networkRequest.Client.Wireless.Channel.ToString());
            }
            // The device's reply is returned as a raw string, without parsing.
            return await _appService.CommissioningApiService.MakeWebRequest(CommissioningRequestType.SelectNetwork, myPayload, null , null , null, 10);
        }

        /// <summary>
        /// Builds the selection XML by string concatenation. wepauth is sent empty, the IP type is
        /// always dhcp, and channel and securityType are inserted as given.
        /// </summary>
        public string setXmlSelectNetworkPayload(string ssid, string password, string securityType, string channel)
        {
            // The password is escaped so that a password such as "a<b" becomes "a&lt;b" and cannot
            // break the XML.
            password = SecurityElement.Escape(password);
            // The SSID is escaped the same way, so callers pass the raw network name; an already
            // escaped value would be escaped a second time.
            ssid = SecurityElement.Escape(ssid);
            string XmlPayload = "<network>" +
                "<client>" +
                "<wireless>" +
                "<ssid>" + ssid + "</ssid>" +
                "<password>" + password + "</password>" +
                "<channel>" + channel + "</channel>" +
                "<security>" + securityType + "</security>" +
                "<wepauth></wepauth>" +
                "</wireless>" +
                "<ip>" +
                "<ip_type>dhcp</ip_type>" +
                "</ip>" +
                "</client>" +
                "</network>";

            return XmlPayload;
        }

        /// <summary>
        /// Switches the connected device to client mode
        /// </summary>
        /// <returns>N/A</returns>
        public async Task SwitchAP()
        {
            // Serializes a default SwitchAp through an XmlWriter over a StringWriter, so the text
            // sent begins with an XML declaration.
            var serializer = new XmlSerializer(typeof(SwitchAp));
            var request = new SwitchAp();
            string requestXML = "";
            using (var sww = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sww))
                {
                    serializer.Serialize(writer, request);
                    requestXML = sww.ToString();
                }
            }
            // The device's reply is not read.
            await _appService.CommissioningApiService.MakeWebRequest(CommissioningRequestType.SwitchAP, requestXML, null, null, null, 10);
        }

        /// <summary>
        /// The six methods from here on share one pattern. Each sends its request model with a
        /// MyModletRequestType through MyModletApiService and parses the JSON reply with Json.NET
        /// into the response model of the same name. No status check is done here.
        /// </summary>
        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet> SearchForWifiModlet(RalteLor.API.Models.MyModlet.Commissioning.Requests.SearchForWiFiModlet request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet();
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.SearchForNewWiFiModlet, request, null, null, null, 10);

            // Request and response classes share a name, so both are written with their full
            // namespaces.
            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet>(test2);
        }

        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.ModletUpdate> UpdateModlet(RalteLor.API.Models.MyModlet.Commissioning.Requests.ModletUpdate request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.ModletUpdate test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.ModletUpdate();
            // Sent as MyModletRequestType.UpdateModlet, and the parsed reply goes back to the
            // caller unchanged.
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateModlet, request, null, null, null, 10);

            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.ModletUpdate)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.ModletUpdate>(test2);
        }

        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet> CheckForUpdatedModlet(RalteLor.API.Models.MyModlet.Commissioning.Requests.CheckForUpdatedModlet request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet();
            // Sent as MyModletRequestType.CheckForUpdatedModlet; whether an update exists is left
            // to the returned model.
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CheckForUpdatedModlet, request, null, null, null, 10);

            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet>(test2);
        }

        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.StartThermostatSearch> StartThermostatSearch(RalteLor.API.Models.MyModlet.Commissioning.Requests.StartThermostatSearch request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.StartThermostatSearch test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.StartThermostatSearch();
            // Sent as MyModletRequestType.StartThermostatSearch; StopThermostatSearch below is the
            // matching request.
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.StartThermostatSearch, request, null, null, null, 10);

            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.StartThermostatSearch)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.StartThermostatSearch>(test2);
        }

        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForJoinedThermostat> CheckForJoinedThermostat(RalteLor.API.Models.MyModlet.Commissioning.Requests.CheckForJoinedThermostat request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForJoinedThermostat test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForJoinedThermostat();
            // Sent as MyModletRequestType.CheckForJoinedThermostat and parsed like the others.
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CheckForJoinedThermostat, request, null, null, null, 10);

            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForJoinedThermostat)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForJoinedThermostat>(test2);
        }

        public async Task<RalteLor.API.Models.MyModlet.Commissioning.Responses.StopThermostatSearch> StopThermostatSearch(RalteLor.API.Models.MyModlet.Commissioning.Requests.StopThermostatSearch request)
        {
            RalteLor.API.Models.MyModlet.Commissioning.Responses.StopThermostatSearch test = new RalteLor.API.Models.MyModlet.Commissioning.Responses.StopThermostatSearch();
            // Sent as MyModletRequestType.StopThermostatSearch.
            var test2 = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.StopThermostatSearch, request, null, null, null, 10);

            return (RalteLor.API.Models.MyModlet.Commissioning.Responses.StopThermostatSearch)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Commissioning.Responses.StopThermostatSearch>(test2);
        }

        /// <summary>
        /// Splits on ':' and joins the parts in reverse order with no separator, so "AA:BB:CC"
        /// becomes "CCBBAA". A value with no colons comes back unchanged.
        /// </summary>
        public string ParseRawXMLMacAddress(string rawMacaddress)
        {
            List<string> newMac = rawMacaddress.Split(':').ToList();
            newMac.Reverse();

            return string.Join(string.Empty, newMac.ToArray());
        }

    }
}
