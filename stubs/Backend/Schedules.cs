// Stand-in for the RalteLor main API, schedules (M-29 to M-36): the user's weekly on/off schedules
// with pet mode, and the default templates. Create/update bodies carry the app's UI subclass with
// extra keys; only the schedule's own members are read.
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.MyModlet.ViewModels;
using static RalteLor.API.Models.Common.Errors.Definitions;
using SchedRes = RalteLor.API.Models.MyModlet.Schedule.Responses;

namespace Backend;

internal static partial class Api
{
    private static void MapSchedules(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "GET", "/api/schedule/getall", c => new SchedRes.GetAll
        {
            Schedules = c.Account.Schedules.Select(x => WithDeviceNames(c.Account, x)).ToList(),
            AdminPlansThatWereChanged = new List<string>()
        });
        MyModlet(app, s, "POST", "/api/schedule/get", c =>
        {
            var schedule = FindSchedule(c);
            return schedule == null ? Fail<SchedRes.Get>("This schedule was not found.", ErrorType.NotFound)
                : new SchedRes.Get { Schedule = WithDeviceNames(c.Account, schedule) };
        });
        MyModlet(app, s, "POST", "/api/Schedule/Create", c =>
        {
            var schedule = ParseSchedule(c.Body.Obj("schedule"));
            if (schedule == null || string.IsNullOrWhiteSpace(schedule.Name))
            {
                return Fail<SchedRes.Create>("Please give the schedule a name.", ErrorType.InvalidRequestModel);
            }
            schedule.ScheduleId = c.State.NextId();
            Save(c.Account, schedule);
            return new SchedRes.Create();
        });
        MyModlet(app, s, "POST", "/api/schedule/update", c =>
        {
            var schedule = ParseSchedule(c.Body.Obj("schedule"));
            var old = c.Account.Schedules.FirstOrDefault(x => x.ScheduleId == schedule?.ScheduleId);
            if (old == null)
            {
                return Fail<SchedRes.Update>("This schedule was not found.", ErrorType.NotFound);
            }
            c.Account.Schedules.Remove(old);
            schedule.Name = string.IsNullOrWhiteSpace(schedule.Name) ? old.Name : schedule.Name;
            // Pet mode changes through M-35 only: the app's copy may hold its temperatures in °C.
            schedule.PetMode = old.PetMode;
            Save(c.Account, schedule);
            return new SchedRes.Update();
        });
        MyModlet(app, s, "POST", "/api/schedule/delete", c =>
        {
            var schedule = FindSchedule(c);
            if (schedule == null)
            {
                return Fail<SchedRes.Delete>("This schedule was not found.", ErrorType.NotFound);
            }
            c.Account.Schedules.Remove(schedule);
            return new SchedRes.Delete();
        });
        MyModlet(app, s, "POST", "/api/schedule/changestate", c =>
        {
            var schedule = FindSchedule(c);
            if (schedule == null)
            {
                return Fail<SchedRes.ChangeState>("This schedule was not found.", ErrorType.NotFound);
            }
            schedule.IsActivated = c.Body.Bool("finalState") ?? schedule.IsActivated;
            return new SchedRes.ChangeState();
        });
        MyModlet(app, s, "POST", "/api/schedule/petmodechangestate", c =>
        {
            var schedule = FindSchedule(c);
            if (schedule == null)
            {
                return Fail<SchedRes.PetModeChangeState>("This schedule was not found.", ErrorType.NotFound);
            }
            var pet = schedule.PetMode ??= DefaultPetMode();
            pet.IsOn = c.Body.Bool("finalState") ?? pet.IsOn;
            pet.PetSetTemperature = (float)(c.Body.Num("petSetTemperature") ?? pet.PetSetTemperature);
            pet.UserSetTemperature = (float)(c.Body.Num("userSetTemperature") ?? pet.UserSetTemperature);
            return new SchedRes.PetModeChangeState();
        });
        MyModlet(app, s, "GET", "/api/schedule/defaultsget", c => new SchedRes.DefaultsGet { DefaultSchedules = c.State.ScheduleTemplates });
    }

    /// <summary>Pet mode as a schedule without one gets it: off, 72 °F for the user, 80 °F for the pet.</summary>
    internal static PetModeViewModel DefaultPetMode() => new() { UserSetTemperature = 72, PetSetTemperature = 80 };

    private static ScheduleViewModel FindSchedule(Call c)
    {
        int? id = c.Body.Int("scheduleId");
        return c.Account.Schedules.FirstOrDefault(x => x.ScheduleId == id);
    }

    /// <summary>Keeps only the account's appliances, each on this schedule alone, and stores it.</summary>
    private static void Save(Account a, ScheduleViewModel schedule)
    {
        schedule.PetMode ??= DefaultPetMode();
        schedule.Devices = schedule.Devices.Where(d => a.FindDevice(d.Id) != null).GroupBy(d => d.Id).Select(g => g.First()).ToList();
        foreach (var other in a.Schedules)
        {
            other.Devices.RemoveAll(d => schedule.Devices.Any(x => x.Id == d.Id));
        }
        a.Schedules.Add(schedule);
    }

    /// <summary>The schedule with its appliance names taken from the current appliances.</summary>
    private static ScheduleViewModel WithDeviceNames(Account a, ScheduleViewModel schedule)
    {
        foreach (var d in schedule.Devices)
        {
            d.Name = a.FindDevice(d.Id)?.Name ?? d.Name;
        }
        return schedule;
    }

    /// <summary>
    /// Reads a schedule body. The app's subclass also writes "IsActivated" (PascalCase) next to
    /// "isActivated"; the PascalCase value is the one its UI edits, so it wins.
    /// </summary>
    private static ScheduleViewModel ParseSchedule(JObject o)
    {
        if (o == null)
        {
            return null;
        }
        var schedule = new ScheduleViewModel
        {
            ScheduleId = o.Int("scheduleId") ?? 0,
            Name = o.Str("name")?.Trim(),
            Description = o.Str("description") ?? "",
            StartDateUTC = o.Date("startDateUTC") ?? DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified),
            IsActivated = (o.Property("IsActivated", StringComparison.Ordinal)?.Value ?? o.Get("isActivated"))?.Value<bool?>() ?? true
        };
        schedule.EndDateUTC = o.Date("endDateUTC") ?? schedule.StartDateUTC.AddYears(1);
        foreach (var e in o.Objects("schedule"))
        {
            // dayOfWeek is 0 (Sunday) to 6, or a day name.
            if (Enum.TryParse(e.Str("dayOfWeek"), true, out DayOfWeek day) && Enum.IsDefined(day) && TimeSpan.TryParse(e.Str("eventTime"), out var time))
            {
                schedule.Schedule.Add(new ScheduleEventViewModel(day, time, e.Bool("isOn") ?? false));
            }
        }
        foreach (var d in o.Objects("devices"))
        {
            if (d.Int("id") is int id)
            {
                schedule.Devices.Add(new SimpleDevice { Id = id, Name = d.Str("name") });
            }
        }
        if (o.Obj("petMode") is JObject pet)
        {
            var mode = schedule.PetMode = DefaultPetMode();
            mode.IsOn = pet.Bool("isOn") ?? false;
            mode.UserSetTemperature = (float)(pet.Num("userSetTemperature") ?? mode.UserSetTemperature);
            mode.PetSetTemperature = (float)(pet.Num("petSetTemperature") ?? mode.PetSetTemperature);
        }
        return schedule;
    }
}
