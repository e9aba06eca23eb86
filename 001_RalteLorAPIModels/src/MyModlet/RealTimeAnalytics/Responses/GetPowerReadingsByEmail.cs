/*
 * Readings map string keys to a map of timestamps to int values; only the outer map is created
 * here, so each inner map must be made before anything is added to it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses {
    public class GetPowerReadingsByEmail {
        [JsonProperty("readings")]
        public Dictionary<string, Dictionary<DateTime , int>> Readings;

        public GetPowerReadingsByEmail() {
            Readings = new Dictionary<string, Dictionary<DateTime, int>>();
        }
    }
}
