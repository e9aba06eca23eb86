/*
 * Holds one recommendation's title and body plus two string arrays, each under a lowercase JSON
 * name; the arrays stay null unless set.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.Recommendations
{
	public class Recommendation
	{
		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("body")]
		public string Body { get; set; }

		[JsonProperty("hyperlinks")]
		public string[] Hyperlinks { get; set; }

		[JsonProperty("mobileView")]
		public string[] MobileView { get; set; }
	}
}
