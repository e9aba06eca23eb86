using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.OpenADR.Event.Responses
{
    /// <summary>
    /// Summary: Event model to be returned to client 
    /// Description: This must be outside of wrapped services because service object cannot be referenced 
    /// in return object
    /// </summary>
    public class GetAll : APIResponse
    {
        /// <summary>
        /// Kept separate from the service types so the API never returns a service object directly.
        /// </summary>
        [JsonProperty("events")]
        public List<Event> Events { get; set; }
    }

    /// <summary>
    /// A response to opting in or out of an event, with no extra payload.
    /// </summary>
    public class Opt : APIResponse { }
}
