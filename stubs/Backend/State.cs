// Stand-in for the RalteLor auth server, main API, rewards API and the plug's local Wi-Fi API:
// the in-memory state, loaded once from seed.json. Every endpoint reads and changes only this.
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Models.Rewards;

namespace Backend;

/// <summary>
/// Everything the stand-in knows: accounts with their modlets, devices and schedules, the
/// registration tables, the rewards catalog, the demand-response event, the plug being set up
/// and the outbox of "sent" mails. Endpoints run one at a time under <see cref="Sync"/>.
/// </summary>
public sealed class BackendState
{
    public List<Account> Accounts = new();
    public List<DeviceTypeViewModel> DefaultDeviceTypes = new();
    public List<string> TimeZones = new();
    public List<string> EnergyTips = new();
    public DemandResponseSeed DemandResponse;
    public Catalog Catalog = new();
    public List<Enrollment> Enrollments = new();
    public Dictionary<string, string> QuickKeys = new(StringComparer.OrdinalIgnoreCase);
    public List<RegistrationKey> RegistrationKeys = new();
    public Plug Plug = new();

    [JsonProperty("scheduleTemplates")] public List<ScheduleSeed> TemplateSeeds = new();

    /// <summary>The default schedules (M-36), built from the seed's templates.</summary>
    [JsonIgnore] public List<ScheduleViewModel> ScheduleTemplates = new();

    /// <summary>Every mail the stand-in "sent" (verification codes, temporary passwords).</summary>
    [JsonIgnore] public List<Mail> Outbox = new();

    /// <summary>Lock held while a request reads or changes the state.</summary>
    [JsonIgnore] public readonly object Sync = new();

    /// <summary>Verification codes sent by M-1, by e-mail.</summary>
    [JsonIgnore] internal Dictionary<string, Verification> Verifications = new(StringComparer.OrdinalIgnoreCase);

    private int _nextId = 1000;

    /// <summary>Reads a seed file and prepares the runtime parts (dates relative to now, ids).</summary>
    public static BackendState Load(string path)
    {
        var state = JsonConvert.DeserializeObject<BackendState>(File.ReadAllText(path));
        DateTime now = DateTime.UtcNow;
        state.ScheduleTemplates = state.TemplateSeeds.Select(t => t.ToViewModel(now)).ToList();
        var ids = new List<int> { 999 };
        foreach (var a in state.Accounts)
        {
            a.Prepare(now);
            ids.Add(a.UserId);
            ids.AddRange(a.Devices.Select(d => d.Id));
            ids.AddRange(a.Modlets.Select(m => m.Id));
            ids.AddRange(a.Modlets.Where(m => m.Thermostat != null).Select(m => m.Thermostat.Id));
            ids.AddRange(a.Locations.Select(l => l.Id));
            ids.AddRange(a.Schedules.Select(x => x.ScheduleId));
            ids.AddRange(a.DeviceTypes.Select(t => t.Id));
            ids.AddRange(a.Activities.Select(x => x.Id));
        }
        ids.AddRange(state.DefaultDeviceTypes.Select(t => t.Id));
        state._nextId = ids.Max() + 1;
        state.DemandResponse?.Prepare(now);
        return state;
    }

    /// <summary>A fresh id, unique across all kinds of objects.</summary>
    public int NextId() => _nextId++;

    /// <summary>The account with this e-mail (case-insensitive), or null.</summary>
    public Account FindAccount(string email)
    {
        if (string.IsNullOrWhiteSpace(email))
        {
            return null;
        }
        return Accounts.FirstOrDefault(a => string.Equals(a.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>"Sends" a mail: keeps it in the outbox and writes one line to standard error.</summary>
    public void SendMail(string to, string text)
    {
        var mail = new Mail { To = to, Text = text };
        Outbox.Add(mail);
        Console.Error.WriteLine(mail.ToString());
    }
}

/// <summary>One mail in the outbox.</summary>
public sealed class Mail
{
    public string To;
    public string Text;

    public override string ToString() => $"[mail to {To}] {Text}";
}

/// <summary>A pending e-mail verification from M-1.</summary>
internal sealed class Verification
{
    public string Code;
    public bool IsUtility;
    public bool Confirmed;
}

/// <summary>One user account with everything it owns.</summary>
public sealed class Account
{
    public int UserId;
    public string Email;
    public string Password;
    public string FirstName;
    public string LastName;
    public string Role = "Owner";
    public string RegKey;
    public bool IsWifi = true;
    public List<string> Programs = new();
    public RewardsProgramViewModel RewardsProgram;
    public UserSettingsViewModel Settings = new();
    public string TemperatureUnit = "F";
    public bool ShowSmsPopup;
    public bool? SmsConsent;
    public int Points;
    public List<Location> Locations = new();
    public List<Modlet> Modlets = new();
    public List<Device> Devices = new();
    public List<DeviceTypeViewModel> DeviceTypes = new();

    [JsonProperty("schedules")] public List<ScheduleSeed> ScheduleSeeds = new();

    [JsonProperty("activities")] public List<ActivitySeed> ActivitySeeds = new();

    [JsonIgnore] public List<ScheduleViewModel> Schedules = new();

    [JsonIgnore] public List<Activity> Activities = new();

    /// <summary>Temporary password from M-7, accepted once by M-8.</summary>
    [JsonIgnore] public string TempPassword;

    internal void Prepare(DateTime now)
    {
        Schedules = ScheduleSeeds.Select(s => s.ToViewModel(now)).ToList();
        Activities = ActivitySeeds.Select(s => new Activity
        {
            Id = s.Id,
            Email = Email,
            Date = now.Date.AddDays(-s.DaysAgo).AddHours(15),
            ActivityType = s.Type,
            ActivityDescription = s.Description,
            Points = s.Points
        }).ToList();
        foreach (var m in Modlets.Where(m => !m.Online))
        {
            m.OfflineSince = now.AddMinutes(-m.OfflineMinutes);
        }
        foreach (var t in Modlets.Select(m => m.Thermostat).Where(t => t != null && !t.Online))
        {
            t.OfflineSince = now.AddMinutes(-t.OfflineMinutes);
        }
    }

    public Modlet FindModlet(int? id) => Modlets.FirstOrDefault(m => m.Id == id);

    public Modlet FindModletByMac(string mac) => Modlets.FirstOrDefault(m => Api.SameMac(mac, m.Mac));

    public Device FindDevice(int? id) => Devices.FirstOrDefault(d => d.Id == id);

    public Location FindLocation(int? id) => Locations.FirstOrDefault(l => l.Id == id);

    /// <summary>The location with this id, else the default one.</summary>
    public Location LocationOrDefault(int? id) => FindLocation(id) ?? DefaultLocation();

    /// <summary>The location named "Default Location", else the first one.</summary>
    public Location DefaultLocation() => Locations.FirstOrDefault(l => l.Name.Trim().Equals("default location", StringComparison.OrdinalIgnoreCase)) ?? Locations.FirstOrDefault();

    /// <summary>Default and user-defined device types together.</summary>
    public IEnumerable<DeviceTypeViewModel> AllDeviceTypes(BackendState state) => state.DefaultDeviceTypes.Concat(DeviceTypes);
}

/// <summary>A place the user's modlets sit in.</summary>
public sealed class Location
{
    public int Id;
    public string Name;
    public AddressViewModel Address = new();
}

/// <summary>A plug (modlet) with one or two channels, maybe a thermostat remote paired to it.</summary>
public sealed class Modlet
{
    public int Id;
    public string Name;
    /// <summary>As the app writes it: the plug's colon-separated MAC with the groups reversed, no colons.</summary>
    public string Mac;
    public int LocationId;
    public bool Online = true;
    /// <summary>For an offline modlet: how long before server start it went offline.</summary>
    public int OfflineMinutes = 180;
    /// <summary>Whether a thermostat remote near this modlet joins when a thermostat search runs.</summary>
    public bool RemoteNear;
    public int Channels = 2;
    public string HwVersion = "2";
    public string FwVersion = "1.0";
    public Thermostat Thermostat;

    [JsonIgnore] public DateTime OfflineSince;

    [JsonIgnore] public bool Searching;

    [JsonIgnore] public int SearchPolls;
}

/// <summary>A thermostat remote paired to a modlet; temperatures in °F.</summary>
public sealed class Thermostat
{
    public int Id;
    public short Current = 76;
    public short Target = 72;
    public DateTime TargetUpdated;
    public bool Online = true;
    /// <summary>For an offline remote: how long before server start it last reported.</summary>
    public int OfflineMinutes = 90;

    [JsonIgnore] public DateTime OfflineSince;
}

/// <summary>An appliance, plugged into a modlet channel or not yet.</summary>
public sealed class Device
{
    public int Id;
    public string Name;
    public string Brand;
    public string Model;
    public string Type;
    public int? ModletId;
    public int? Channel;
    public bool IsOn;
    /// <summary>Power drawn while on, in watts.</summary>
    public double Watts = 100;
    /// <summary>Power drawn while off, in watts.</summary>
    public double StandbyWatts = 1;
    public bool OptedIn = true;
    /// <summary>First day with readings; null = seeded, with a full history.</summary>
    public DateTime? Since;
}

/// <summary>The demand-response event, timed relative to server start.</summary>
public sealed class DemandResponseSeed
{
    public int EventId = 42;
    public int StartsInMinutes = 180;
    public int LengthMinutes = 180;
    public int PotentialPoints = 500;

    [JsonIgnore] public DateTime StartUtc;

    [JsonIgnore] public DateTime EndUtc;

    internal void Prepare(DateTime now)
    {
        var start = now.AddMinutes(StartsInMinutes);
        StartUtc = new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, 0, DateTimeKind.Utc);
        EndUtc = StartUtc.AddMinutes(LengthMinutes);
    }
}

/// <summary>A program enrolment: residential sign-up is allowed only for these e-mails.</summary>
public sealed class Enrollment
{
    public string Email;
    public string FirstName;
    public string LastName;
    public string Street;
    public string City;
    public string State;
    public string Country;
    public string PostalCode;
    public string ProgramName;
    public string RegistrationKey;
}

/// <summary>A business registration key; used once <see cref="ActivatedAt"/> is set.</summary>
public sealed class RegistrationKey
{
    public string Key;
    public string CompanyName;
    public string ProgramName = "";
    public string CompanyType = "Single entity";
    public string UserType = "OEM";
    public DateTime CreatedAt;
    public DateTime? ActivatedAt;
}

/// <summary>The plug being commissioned: what it sees on Wi-Fi and what it was told to join.</summary>
public sealed class Plug
{
    /// <summary>Colon-separated, as the plug reports it in its XML.</summary>
    public string Mac = "00:13:A2:00:41:C2:7D:15";
    public bool RemoteNear = true;
    public int ModletType;
    public string HwVersion = "2";
    public string FwVersion = "1.4";
    public List<WifiNetwork> Networks = new();

    [JsonIgnore] public string Ssid;

    [JsonIgnore] public string Password;

    [JsonIgnore] public string Security;

    [JsonIgnore] public int Channel;

    /// <summary>True once the plug joined a seeded network with the right password: the cloud can find it.</summary>
    [JsonIgnore] public bool Joined;

    /// <summary>True after M-38 claimed the plug; read by M-39.</summary>
    [JsonIgnore] public bool Updated;

    /// <summary>The MAC as the app sends it to the cloud: groups reversed, colons removed.</summary>
    [JsonIgnore] public string CloudMac => string.Join("", Mac.Split(':').Reverse());
}

/// <summary>A Wi-Fi network the plug can see, with its real password.</summary>
public sealed class WifiNetwork
{
    public string Ssid;
    public string Password = "";
    public int Rssi = 50;
    public string Security = "wpa2-personal";
    public int Channel = 6;
}

/// <summary>A past rewards activity, dated relative to server start.</summary>
public sealed class ActivitySeed
{
    public int Id;
    public int DaysAgo;
    public string Type;
    public string Description;
    public int Points;
}

/// <summary>A schedule in the seed: compact weekly events such as {"days": "Mon-Fri", "time": "07:00", "on": false}.</summary>
public sealed class ScheduleSeed
{
    private static readonly string[] DayNames = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

    public int Id;
    public string Name;
    public string Description = "";
    public List<int> Devices = new();
    public bool Activated = true;
    public PetModeViewModel PetMode = Api.DefaultPetMode();
    public List<EventSeed> Events = new();
    public int StartDaysAgo = 30;
    public int LengthDays = 365;

    /// <summary>Device names are filled in later from the account's devices.</summary>
    internal ScheduleViewModel ToViewModel(DateTime now)
    {
        var vm = new ScheduleViewModel
        {
            ScheduleId = Id,
            Name = Name,
            Description = Description,
            Devices = Devices.Select(id => new SimpleDevice { Id = id }).ToList(),
            StartDateUTC = DateTime.SpecifyKind(now.Date.AddDays(-StartDaysAgo), DateTimeKind.Unspecified),
            IsActivated = Activated,
            PetMode = PetMode
        };
        vm.EndDateUTC = vm.StartDateUTC.AddDays(LengthDays);
        foreach (var e in Events)
        {
            foreach (int day in ParseDays(e.Days))
            {
                vm.Schedule.Add(new ScheduleEventViewModel((DayOfWeek)day, TimeSpan.Parse(e.Time), e.On));
            }
        }
        return vm;
    }

    /// <summary>"Daily", "Mon-Fri", "Sat,Sun" or "Mon,Wed-Fri" to day numbers (Sunday = 0).</summary>
    internal static IEnumerable<int> ParseDays(string days)
    {
        if (string.Equals(days, "Daily", StringComparison.OrdinalIgnoreCase))
        {
            return Enumerable.Range(0, 7);
        }
        var result = new List<int>();
        foreach (string part in days.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            string[] ends = part.Split('-');
            int from = Array.FindIndex(DayNames, d => d.Equals(ends[0], StringComparison.OrdinalIgnoreCase));
            int to = Array.FindIndex(DayNames, d => d.Equals(ends[^1], StringComparison.OrdinalIgnoreCase));
            for (int d = from; d >= 0 && to >= 0; d = (d + 1) % 7)
            {
                result.Add(d);
                if (d == to)
                {
                    break;
                }
            }
        }
        return result;
    }
}

/// <summary>One line of a seeded weekly schedule.</summary>
public sealed class EventSeed
{
    public string Days;
    public string Time;
    public bool On;
}
