/*
 * Carries only the eventId string on top of APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Sytavio.Responses
{
    public class CreateEvent : APIResponse
    {
        public string eventId;
    }
}
