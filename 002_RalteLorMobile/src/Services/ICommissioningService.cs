/*
 * Typed commissioning operations. The first four use the Xml models for the network, the access
 * point list and network selection. The rest each pair a request and a response type of the same
 * name, which the Requests and Responses aliases keep apart.
 */
using System.Threading.Tasks;

using RalteLor.Mobile.Models.Xml;

using Requests = RalteLor.API.Models.MyModlet.Commissioning.Requests;
using Responses = RalteLor.API.Models.MyModlet.Commissioning.Responses;

namespace RalteLor.Mobile.Services
{
    public interface ICommissioningService
    {
        Task<Network> GetMacAddress();

        Task<AccessPointsList> GetAPList();

        Task<string> SelectWifiNetwork(SelectNetwork networkRequest);

        /// <summary>
        /// Returns no result, only completion.
        /// </summary>
        Task SwitchAP();

        Task<Responses.SearchForWiFiModlet> SearchForWifiModlet(Requests.SearchForWiFiModlet request);

        Task<Responses.ModletUpdate> UpdateModlet(Requests.ModletUpdate request);
        Task<Responses.CheckForUpdatedModlet> CheckForUpdatedModlet(Requests.CheckForUpdatedModlet request);
        Task<Responses.StartThermostatSearch> StartThermostatSearch(Requests.StartThermostatSearch request);
        Task<Responses.CheckForJoinedThermostat> CheckForJoinedThermostat(Requests.CheckForJoinedThermostat request);
        Task<Responses.StopThermostatSearch> StopThermostatSearch(Requests.StopThermostatSearch request);
    }
}
