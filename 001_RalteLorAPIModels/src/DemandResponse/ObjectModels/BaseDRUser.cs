/*
 * Abstract user record shared by the vendor DRUser classes, holding an id, an account id and three
 * email addresses. SuccessfullySaved and SaveErrorMessage carry a per-user save outcome alongside
 * the user's data.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels
{
    public abstract class BaseDRUser
    {
        [JsonProperty("drUserId")]
        public int DrUserId { get; set; }
        [JsonProperty("salesForceAccountId")]
        public string SalesForceAccountId { get; set; }
        [JsonProperty("salesForceEmail")]
        public string SalesForceEmail { get; set; }
        [JsonProperty("technologyEmail")]
        public string TechnologyEmail { get; set; }
        [JsonProperty("altEmail")]
        public string AltEmail { get; set; }
        [JsonProperty("successfullySaved")]
        public bool SuccessfullySaved { get; set; }
        [JsonProperty("saveErrorMessage")]
        public string SaveErrorMessage { get; set; }
    }
}
