/*
 * Reward catalog sent to clients: a description, an image URL under the snake_case key image_url,
 * and its list of RewardViewModel entries.
 */
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.Rewards.ViewModels
{
    public class CatalogViewModel
	{
		[Newtonsoft.Json.JsonProperty("description")]
		public string Description { get; set; }
        
		[Newtonsoft.Json.JsonProperty("image_url")]
		public string Image_url { get; set; }
        
		[Newtonsoft.Json.JsonProperty("rewards")]
		public List<RewardViewModel> Rewards { get; set; }
	}
}
