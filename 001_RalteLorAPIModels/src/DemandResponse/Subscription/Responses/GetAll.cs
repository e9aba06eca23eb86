/*
 * Response holding a list of GESubscription items under the JSON key items.
 */
using System.Collections.Generic;
using RalteLor.API.Models.GE.Common;
using RalteLor.API.Models.GE.Common.Responses;
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.ViewModels;

namespace RalteLor.API.Models.DemandResponse.Subscription.Responses
{
    public class GetAll : GEAPIResponse
    {
        /// <summary>
        /// If items is absent, the list stays null rather than empty, so check it before iterating.
        /// </summary>
        [JsonProperty("items")]
        public List<GESubscription> GESubscriptions { get; set; }
    }
}
