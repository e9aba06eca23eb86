using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Generic response with a message.
    /// </summary>
    public class GenericResponse : APIResponse
    {
        /// <summary>
        /// Generic message.
        /// </summary>
        public string message { get; set; }
    }
}
