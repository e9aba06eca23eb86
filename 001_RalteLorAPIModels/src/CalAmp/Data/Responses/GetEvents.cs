/*
 * Event fetch response carrying only the members inherited from CalAmpAPIResponse.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.CalAmp.Common.Responses;
using RalteLor.API.Models.CalAmp.Data.ViewModels;

namespace RalteLor.API.Models.CalAmp.Data.Responses
{
    public class GetEvents : CalAmpAPIResponse
    {
    }
}
