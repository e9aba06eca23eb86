// Stand-in for the RalteLor main API, energy (M-27): usage computed from each appliance's power
// model (watts when on, standby when off), its on/off state, a day-of-week pattern and the weather
// of the date, so the figures are deterministic for a given state and day.
using System.Globalization;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;

namespace Backend;

internal static partial class Api
{
    /// <summary>Share of the day an appliance that is in use runs, Sunday first.</summary>
    private static readonly double[] DutyByDay = { 0.46, 0.30, 0.33, 0.35, 0.32, 0.38, 0.50 };

    private const int PlotDays = 60;

    private static void MapEnergy(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "POST", "/api/energyusage/energyusageandsummaryformobile", EnergyUsage);
    }

    /// <summary>
    /// Average watts of an appliance on a day. Past days follow the usage pattern; today follows
    /// the current state (off = standby, the thermostat's target scales an A/C). Nothing before the
    /// appliance's first day or while its modlet is offline.
    /// </summary>
    private static double DailyWatts(Device d, Modlet m, DateTime day, DateTime today)
    {
        if (m == null || (d.Since != null && day < d.Since.Value.Date) || (!m.Online && day >= m.OfflineSince.Date))
        {
            return 0;
        }
        // Warmer and cooler spells of a few days scale every appliance's use.
        double weather = 1 + 0.15 * Math.Sin(day.DayOfYear * 0.7);
        double duty = Math.Clamp((DutyByDay[(int)day.DayOfWeek] + (d.Id % 5) * 0.03 - 0.06) * weather, 0.05, 0.95);
        double average = d.StandbyWatts + (d.Watts - d.StandbyWatts) * duty;
        if (day == today)
        {
            average = d.IsOn ? d.StandbyWatts + (average - d.StandbyWatts) * TargetFactor(m) : d.StandbyWatts;
        }
        return average;
    }

    /// <summary>A lower target temperature makes an A/C work harder: +4 % per °F below 72.</summary>
    private static double TargetFactor(Modlet m) => m?.Thermostat == null ? 1 : Math.Clamp(1 + 0.04 * (72 - m.Thermostat.Target), 0.5, 1.6);

    /// <summary>The power an appliance draws right now (0 while its modlet is offline).</summary>
    private static float CurrentWatts(Device d, Modlet m)
    {
        if (m == null || !m.Online)
        {
            return 0;
        }
        return (float)Math.Round(d.IsOn ? d.Watts * TargetFactor(m) : d.StandbyWatts, 1);
    }

    /// <summary>kWh of an appliance over [from, from + days).</summary>
    private static float Kwh(Device d, Modlet m, DateTime from, int days, DateTime today)
    {
        double sum = 0;
        for (int i = 0; i < days; i++)
        {
            sum += DailyWatts(d, m, from.AddDays(i), today) * 24 / 1000;
        }
        return (float)Math.Round(sum, 3);
    }

    /// <summary>
    /// M-27. Periods follow the phone's calendar (its local date from endDateUTC's offset): weeks
    /// start on Sunday; the partial periods cover as many days as the current ones. The plot has one
    /// reading per UTC day for the last 60 days (power = that day's average watts).
    /// </summary>
    private static EnergyUsageAndSummaryForMobile EnergyUsage(Call c)
    {
        bool sent = DateTimeOffset.TryParse(c.Body.Str("endDateUTC"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var end);
        DateTime clientNow = sent ? end.DateTime : DateTime.Now;
        DateTime today = clientNow.Date;
        DateTime utcToday = c.Now.Date;
        DateTime sunday = today.AddDays(-(int)today.DayOfWeek);
        int weekDays = (today - sunday).Days + 1;
        DateTime monthStart = new DateTime(today.Year, today.Month, 1);
        DateTime lastMonth = monthStart.AddMonths(-1);
        int lastMonthDays = DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month);
        var periods = new (string Name, DateTime Start, int Days)[]
        {
            ("CurrentWeek", sunday, weekDays),
            ("PreviousWeek", sunday.AddDays(-7), 7),
            ("PreviousWeekPartial", sunday.AddDays(-7), weekDays),
            ("CurrentMonth", monthStart, today.Day),
            ("PreviousMonth", lastMonth, lastMonthDays),
            ("PreviousMonthPartial", lastMonth, Math.Min(today.Day, lastMonthDays))
        };

        var reply = new EnergyUsageAndSummaryForMobile { Recommendations = new List<string>(c.State.EnergyTips) };
        var names = new HashSet<string>(StringComparer.Ordinal);
        double baseline = 0;
        foreach (var d in c.Account.Devices.Where(x => x.ModletId != null))
        {
            var m = c.Account.FindModlet(d.ModletId);
            string name = d.Name;
            for (int n = 2; !names.Add(name); n++)
            {
                name = $"{d.Name} ({n})";
            }
            var item = new EnergyUsageDataForMobile
            {
                DeviceId = d.Id,
                DeviceName = name,
                LastPowerReading = CurrentWatts(d, m)
            };
            foreach (var p in periods)
            {
                DateTime last = p.Start.AddDays(p.Days - 1);
                item.Usage.Add(new DeviceUsage
                {
                    PeriodName = p.Name,
                    NumberOfDaysInPeriod = p.Days,
                    StartDate = p.Start,
                    EndDate = last == today ? clientNow : last.AddDays(1).AddSeconds(-1),
                    KWhUsed = Kwh(d, m, p.Start, p.Days, today)
                });
            }
            for (int i = PlotDays - 1; i >= 0; i--)
            {
                DateTime day = utcToday.AddDays(-i);
                if (d.Since == null || day >= d.Since.Value.Date)
                {
                    item.Plot.Add(new DeviceReading
                    {
                        EpochSecondsUTC = (int)new DateTimeOffset(day, TimeSpan.Zero).ToUnixTimeSeconds(),
                        Power = (float)Math.Round(DailyWatts(d, m, day, utcToday), 1)
                    });
                }
            }
            baseline += Used(item, "PreviousMonth") / lastMonthDays * 1.15;
            reply.EnergyUsage.Add(item);
        }

        var hog = reply.EnergyUsage.OrderByDescending(e => Used(e, "CurrentMonth")).FirstOrDefault();
        reply.SummaryTable["hogOfTheMonthId"] = hog?.DeviceId ?? 0;
        reply.AvgBaselineDailyUsageKWH = (float)Math.Round(baseline, 2);
        if (hog != null)
        {
            reply.Recommendations.Add($"Your {hog.DeviceName} used the most energy this month ({Used(hog, "CurrentMonth"):0.0} kWh). A schedule can switch it off while you are away.");
        }
        return reply;
    }

    private static float Used(EnergyUsageDataForMobile item, string period) => item.Usage.First(u => u.PeriodName == period).KWhUsed;
}
