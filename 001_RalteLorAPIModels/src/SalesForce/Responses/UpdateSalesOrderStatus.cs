using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SalesForce.Responses
{
	// This response does not use the ApiResponse because it should return the message as received from Salesforce
	public class UpdateSalesOrderStatus
	{
		[Newtonsoft.Json.JsonProperty("status")]
		public string Status { get; set; }

        [Newtonsoft.Json.JsonProperty("statusMessage")]
		public string StatusMessage{ get; set; }

        /// <summary>
        /// Private, so callers outside this class cannot set or read it directly.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("itemStatus")]
		private System.Collections.Generic.List<UpdateItemResult> UpdateItemStatus {get; set; }
    }

    /// <summary>
    /// Per-item outcome; inputRefIndex ties it to its position in the input.
    /// </summary>
    public class UpdateItemResult
    {
        [Newtonsoft.Json.JsonProperty("inputRefIndex")]
        public int RefIndex { get; set; }

        [Newtonsoft.Json.JsonProperty("statusCode")]
        public int StatusCode { get; set; }

        [Newtonsoft.Json.JsonProperty("statusMessage")]
        public string StatusMessage{ get; set; }
    }
}
