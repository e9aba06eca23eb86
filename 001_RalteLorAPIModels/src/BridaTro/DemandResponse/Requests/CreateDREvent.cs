/*
 * Request body for creating a demand-response event, mapped with Newtonsoft attributes.
 * FirstStartUTC, FirstEndUTC, MinTemp, MaxTemp and GroupName are JsonRequired, so deserializing a
 * body without any of those keys throws, and a null GroupName cannot be serialized. Every other
 * member falls back to its C# default (0, false, DateTime.MinValue or null) when absent.
 */
using RalteLor.API.Models.BridaTro.ObjectModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Requests
{
	public class CreateDREvent
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty("eventId")]
		public int EventId { get; set; }

		/// <summary>
		/// Requiring the value-type fields matters because a missing DateTime or int would
		/// otherwise read silently as DateTime.MinValue or 0.
		/// </summary>
		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("firstStartUTC")]
		public DateTime FirstStartUTC { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("firstEndUTC")]
		public DateTime FirstEndUTC { get; set; }

		/// <summary>
		/// The second window is optional: with its keys absent, both SecondStartUTC and
		/// SecondEndUTC stay DateTime.MinValue.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("secondStartUTC")]
		public DateTime SecondStartUTC { get; set; }

		[Newtonsoft.Json.JsonProperty("secondEndUTC")]
		public DateTime SecondEndUTC { get; set; } 

		[Newtonsoft.Json.JsonProperty("utcOffset")]
		public int UTCOffset { get; set; }

		[Newtonsoft.Json.JsonProperty("randomizationWindow")]
		public int RandomizationWindow { get; set; }

		[Newtonsoft.Json.JsonProperty("message")]
		public DRMessage Message { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("minTemp")]
		public int MinTemp { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("maxTemp")]
		public int MaxTemp { get; set; }

		[Newtonsoft.Json.JsonProperty("eventTypeId")]
		public int EventTypeId { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("groupName")]
		public string GroupName { get; set; }

		/// <summary>
		/// Nullable, so an absent or null eventTemperature reads as null rather than 0, unlike
		/// MinTemp and MaxTemp.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("eventTemperature")]
		public int? EventTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("isOffset")]
		public bool IsOffset { get; set; }


		[Newtonsoft.Json.JsonProperty("offsetType")]
		public int OffsetType { get; set; }

		[Newtonsoft.Json.JsonProperty("isCycling")]
		public bool IsCycling { get; set; }

		[Newtonsoft.Json.JsonProperty("onCyclingLength")]
		public int OnCyclingLength { get; set; }

		[Newtonsoft.Json.JsonProperty("offCyclingLength")]
		public int OffCyclingLength { get; set; }

		[Newtonsoft.Json.JsonProperty("cyclingRandomization")]
		public int CyclingRandomization { get; set; }
		#endregion
	}
}
