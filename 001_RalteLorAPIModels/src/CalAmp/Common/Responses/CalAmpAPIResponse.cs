/*
 * Shared base for service responses; it adds nothing to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.CalAmp.Common.Responses
{
    public class CalAmpAPIResponse : APIResponse
    {
        
    }
}
