/*
 * Progress bar data: a type label, the labels of its milestones and a float progress level, the
 * same shape as BrandViewModel.
 */
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.Rewards.ViewModels
{
	public class ProgressBarViewModel
    {
		[Newtonsoft.Json.JsonProperty("type")]
		public string Type;

		[Newtonsoft.Json.JsonProperty("milestoneLabels")]
		public List<string> MilestoneLabels;

		[Newtonsoft.Json.JsonProperty("progressLevel")]
		public float ProgressLevel;
    }
}
