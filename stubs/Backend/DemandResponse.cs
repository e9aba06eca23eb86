// Stand-in for the RalteLor main API, demand response: the seeded event (M-28, dates in UTC with Z)
// and each modlet's opt-in status inside the smart-AC list (M-15, dates in local time, no suffix).
using RalteLor.API.Models.MyModlet.ViewModels;
using DrRes = RalteLor.API.Models.MyModlet.DemandResponse.Responses;

namespace Backend;

internal static partial class Api
{
    private static void MapDemandResponse(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "GET", "/api/demandresponse/get", c =>
        {
            var e = c.State.DemandResponse;
            if (e == null)
            {
                return new DrRes.Get();
            }
            var startLocal = e.StartUtc.ToLocalTime();
            var endLocal = e.EndUtc.ToLocalTime();
            string name = c.Account.RewardsProgram?.RewardsProgramName == "Cool Points" ? "Cool Points Hours" : "Energy Saving Event";
            string day = startLocal.Date == DateTime.Today ? "today" : startLocal.Date == DateTime.Today.AddDays(1) ? "tomorrow" : startLocal.ToString("ddd MMM d");
            string when = $"{day} {startLocal:h:mm tt} - {endLocal:h:mm tt}";
            return new DrRes.Get
            {
                EventId = e.EventId,
                EventStartDate = e.StartUtc,
                EventEndDate = e.EndUtc,
                EventLength = e.LengthMinutes,
                PotentialPoints = e.PotentialPoints,
                BannerShortMessage = $"{name} {when}",
                BannerLongMessage = $"{name} {when}: your A/C will ease off to save energy. Stay opted in to earn up to {e.PotentialPoints} points.",
                UtcOffset = (int)TimeZoneInfo.Local.GetUtcOffset(e.StartUtc).TotalMinutes
            };
        });
    }

    /// <summary>
    /// The modlet's demand-response status: opted in while all its appliances are, executing while
    /// the event runs and the modlet is online and opted in. Null when the modlet has no appliance.
    /// </summary>
    private static DemandResponseStatusViewModel DemandResponseStatus(Call c, Modlet m, List<Device> devices)
    {
        var e = c.State.DemandResponse;
        if (devices.Count == 0)
        {
            return null;
        }
        bool optedIn = devices.All(d => d.OptedIn);
        bool scheduled = e != null && e.EndUtc > c.Now;
        bool running = scheduled && e.StartUtc <= c.Now;
        var status = new DemandResponseStatusViewModel
        {
            ModletId = m.Id,
            DemandResponseId = scheduled ? e.EventId : 0,
            IsCurrentlyExecutingDR = running && optedIn && m.Online,
            DRIsOffsetType = true,
            DROffsetType = "degrees",
            DRTemperature = 4,
            OptOutTemperature = m.Thermostat?.Target ?? 72,
            ShowDR = true,
            HasScheduledDREvent = scheduled,
            OptedIn = optedIn,
            DemandResponseEvents = new List<DemandResponseEventViewModel>()
        };
        if (scheduled)
        {
            status.DemandResponseEvents.Add(new DemandResponseEventViewModel
            {
                EventId = e.EventId,
                StartDate = DateTime.SpecifyKind(e.StartUtc.ToLocalTime(), DateTimeKind.Unspecified),
                EndDate = DateTime.SpecifyKind(e.EndUtc.ToLocalTime(), DateTimeKind.Unspecified),
                IsOptedIn = optedIn
            });
        }
        return status;
    }
}
