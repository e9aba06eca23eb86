using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.Rewards.ViewModels
{
    public class AchievementViewModel
	{
		/// <summary>
		/// Every key is a lowercase camelCase name, matching the client's expected shape.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("id")]
		public int Id { get; set; }

		[Newtonsoft.Json.JsonProperty("abbreviation")]
        public string Abbreviation { get; set; }

		[Newtonsoft.Json.JsonProperty("animation")]
        public string Animation { get; set; }

		[Newtonsoft.Json.JsonProperty("comment")]
        public string Comment { get; set; }

		[Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

		[Newtonsoft.Json.JsonProperty("largePictureUrl")]
        public string LargePictureUrl { get; set; }

		[Newtonsoft.Json.JsonProperty("popupDescription")]
        public string PopupDescription { get; set; }

		[Newtonsoft.Json.JsonProperty("popupTextColor")]
        public string PopupTextColor { get; set; }

		[Newtonsoft.Json.JsonProperty("popupTitlebarColor")]
        public string PopupTitlebarColor { get; set; }

		[Newtonsoft.Json.JsonProperty("smallPictureUrl")]
        public string SmallPictureUrl { get; set; }

		[Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }

        // Field not part of the requirement. IsEnabled is being returned so that client implementation can reflect
        //      any corresponding changes into the client application. If IsEnabled reflects false, and Client UI can
        //      dismiss any related content being display and ignore/dismiss any related activities. 
		[Newtonsoft.Json.JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }
    }
}
