/*
 * Response to a delete; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class Delete : APIResponse
    {

    }
}
