
/*
 * Request setting one sales order's status, both given as strings.
 */
namespace RalteLor.API.Models.SalesForce.Requests
{
	public class SalesOrderUpdate
	{
		[Newtonsoft.Json.JsonProperty("orderNum")]
		public string OrderNumber { get; set; }
        
		[Newtonsoft.Json.JsonProperty("orderStatus")]
		public string OrderStatus { get; set; }
	}
}
