/*
 * Response adding one string field, test, serialized under that name.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class SwitchOn : APIResponse
    {
        public string test;
    }
}
