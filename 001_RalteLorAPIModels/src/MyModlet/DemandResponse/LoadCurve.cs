/*
 * Holds one day's labelled load curve: its points are keyed by timestamp, alongside a daily start
 * offset.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.DemandResponse
{
    public class LoadCurve
    {
        public DateTime Date;
        public string Label;
        public TimeSpan DailyStartOffset;
        public Dictionary<DateTime, LoadCurvePoint> Curve;
    }
}
