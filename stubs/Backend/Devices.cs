// Stand-in for the RalteLor main API, devices area (M-14 to M-26): appliances, modlets with their
// thermostats ("smart ACs"), device types and locations.
using RalteLor.API.Models.MyModlet.ViewModels;
using static RalteLor.API.Models.Common.Errors.Definitions;
using DeviceRes = RalteLor.API.Models.MyModlet.Device.Responses;
using LocationRes = RalteLor.API.Models.MyModlet.Location.Responses;
using SmartRes = RalteLor.API.Models.MyModlet.SmartAC.Responses;

namespace Backend;

internal static partial class Api
{
    private static void MapDevices(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "GET", "/api/device/getall", c => new DeviceRes.GetAll
        {
            Devices = c.Account.Devices.Select(d => DeviceView(c.Account, d, c.Now)).ToList()
        });
        MyModlet(app, s, "GET", "/api/smartac/getall", c => new SmartRes.GetAll
        {
            SmartACs = c.Account.Modlets.Select(m => SmartAcView(c, m)).ToList()
        });
        MyModlet(app, s, "GET", "/api/device/devicetypegetall", c => new DeviceRes.DeviceTypeGetAll
        {
            DefaultDeviceTypes = c.State.DefaultDeviceTypes,
            UserDeviceTypes = c.Account.DeviceTypes
        });
        MyModlet(app, s, "POST", "/api/Device/DeviceTypeCreate", CreateDeviceType);
        MyModlet(app, s, "POST", "/api/Device/Create", CreateDevice, nullStatus: true);
        MyModlet(app, s, "POST", "/api/device/update", UpdateDevice);
        MyModlet(app, s, "POST", "/api/Device/Delete", c =>
        {
            var device = c.Account.FindDevice(c.Body.Int("deviceId"));
            if (device == null)
            {
                return Fail<DeviceRes.Delete>("This device was not found.", ErrorType.DeviceDoesNotExist);
            }
            c.Account.Devices.Remove(device);
            c.Account.Schedules.ForEach(x => x.Devices.RemoveAll(d => d.Id == device.Id));
            return new DeviceRes.Delete();
        });
        MyModlet(app, s, "POST", "/api/device/switchon", c => Switch<DeviceRes.SwitchOn>(c, true));
        MyModlet(app, s, "POST", "/api/device/switchoff", c => Switch<DeviceRes.SwitchOff>(c, false));
        MyModlet(app, s, "POST", "/api/smartac/update", UpdateSmartAc);
        MyModlet(app, s, "POST", "/api/smartac/optinstatusupdate", c =>
        {
            var device = c.Account.FindDevice(c.Body.Int("applianceId"));
            if (device == null)
            {
                return Fail<SmartRes.OptInStatusUpdate>("This device was not found.", ErrorType.DeviceDoesNotExist);
            }
            device.OptedIn = false;
            return new SmartRes.OptInStatusUpdate { IsOptedIn = false };
        });
        MyModlet(app, s, "POST", "/api/smartac/usersettingsupdate", c =>
        {
            var device = c.Account.FindDevice(c.Body.Int("deviceId"));
            var thermostat = c.Account.FindModlet(device?.ModletId)?.Thermostat;
            int target = c.Body.Int("targetTemperature") ?? 0;
            if (thermostat == null)
            {
                return Fail<SmartRes.UserSettingsUpdate>("This device has no remote connected.", ErrorType.ThermostatDoesNotExist);
            }
            if (target < 50 || target > 90)
            {
                return Fail<SmartRes.UserSettingsUpdate>("Please choose a temperature between 50 and 90 °F.", ErrorType.InvalidParameter);
            }
            thermostat.Target = (short)target;
            thermostat.TargetUpdated = c.Now;
            return new SmartRes.UserSettingsUpdate();
        });
        MyModlet(app, s, "GET", "/api/location/getall", c => new LocationRes.GetAll
        {
            Locations = c.Account.Locations.Select(l => LocationView(c.Account, l)).ToList()
        });
    }

    /// <summary>When a modlet last reported: a few seconds ago when online.</summary>
    private static DateTime LastReading(Modlet m, DateTime now) => m == null ? DateTime.MinValue : m.Online ? now.AddSeconds(-20 - now.Second % 30) : m.OfflineSince;

    private static DeviceViewModel DeviceView(Account a, Device d, DateTime now)
    {
        var modlet = a.FindModlet(d.ModletId);
        var location = a.FindLocation(modlet?.LocationId);
        return new DeviceViewModel
        {
            DeviceId = d.Id,
            DeviceName = d.Name,
            ModletId = modlet?.Id,
            ModletName = modlet?.Name,
            ChannelPosition = modlet == null ? null : d.Channel,
            LocationId = location?.Id,
            LocationName = location?.Name,
            BrandName = d.Brand,
            ModelName = d.Model,
            Type = d.Type,
            LastReadingTime = LastReading(modlet, now),
            IsOn = d.IsOn,
            MacAddress = modlet?.Mac
        };
    }

    /// <summary>M-15's entry for one modlet: channels, thermostat (fresh timestamps when online) and DR status.</summary>
    private static SmartACViewModel SmartAcView(Call c, Modlet m)
    {
        var a = c.Account;
        var location = a.LocationOrDefault(m.LocationId);
        DateTime seen = LastReading(m, c.Now);
        var devices = a.Devices.Where(d => d.ModletId == m.Id).ToList();
        var view = new SmartACViewModel
        {
            Modlet = new ModletViewModel
            {
                HasThermostat = m.Thermostat != null,
                IsBN = false,
                IsOTA = m.Online,
                IsOverridden = false,
                LastReadingTime = seen,
                LocationId = location?.Id ?? 0,
                LocationName = location?.Name ?? "",
                MacAddress = m.Mac,
                ModletChannels = Enumerable.Range(1, m.Channels).Select(p =>
                {
                    var d = devices.FirstOrDefault(x => x.Channel == p);
                    return new ModletChannelViewModel
                    {
                        ModletChannelId = m.Id * 10 + p,
                        ChannelPosition = p,
                        DeviceId = d?.Id,
                        DeviceName = d?.Name,
                        LatestEpochReadingTime = new DateTimeOffset(seen).ToUnixTimeSeconds(),
                        LatestReadingTime = seen
                    };
                }).ToList(),
                ModletHWVersion = m.HwVersion,
                ModletId = m.Id,
                ModletName = m.Name,
                ProductType = "smartAC",
                UserCanDelete = true,
                UserId = a.UserId,
                IsOn = devices.Any(d => d.IsOn)
            },
            DemandResponseStatus = DemandResponseStatus(c, m, devices)
        };
        if (m.Thermostat != null)
        {
            // An offline remote last reported when it went offline (or when its modlet did, if earlier).
            DateTime heard = m.Thermostat.Online || seen < m.Thermostat.OfflineSince ? seen : m.Thermostat.OfflineSince;
            view.Thermostat = new ThermostatViewModel
            {
                ThermostatId = m.Thermostat.Id,
                AssociatedModletId = m.Id,
                CurrentTemperature = m.Thermostat.Current,
                TargetTemperature = m.Thermostat.Target,
                CurrentTemperatureLastUpdated = heard,
                TargetTemperatureLastUpdated = m.Thermostat.TargetUpdated > DateTime.MinValue ? m.Thermostat.TargetUpdated : heard,
                ThermostatIsOTA = m.Online && m.Thermostat.Online
            };
        }
        return view;
    }

    private static LocationViewModel LocationView(Account a, Location l)
    {
        var modletIds = a.Modlets.Where(m => m.LocationId == l.Id).Select(m => m.Id).ToList();
        var deviceIds = a.Devices.Where(d => d.ModletId != null && modletIds.Contains(d.ModletId.Value)).Select(d => d.Id).ToList();
        return new LocationViewModel
        {
            Id = l.Id,
            Name = l.Name,
            Address = l.Address ?? new AddressViewModel(),
            NumberOfModlets = modletIds.Count,
            ModletIds = modletIds,
            NumberOfDevices = deviceIds.Count,
            DeviceIds = deviceIds,
            NumberOfUsers = 1,
            UserEmails = new List<string> { a.Email }
        };
    }

    private static DeviceTypeViewModel FindDeviceType(BackendState s, Account a, string name)
    {
        return a.AllDeviceTypes(s).FirstOrDefault(t => string.Equals(t.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>M-17: adds a user-defined type (an existing name returns that type's id).</summary>
    private static DeviceRes.DeviceTypeCreate CreateDeviceType(Call c)
    {
        string name = c.Body.Str("newDeviceTypeName")?.Trim();
        if (string.IsNullOrEmpty(name))
        {
            return Fail<DeviceRes.DeviceTypeCreate>("Please enter a name for the device type.", ErrorType.InvalidRequestModel);
        }
        var type = FindDeviceType(c.State, c.Account, name);
        if (type == null)
        {
            type = new DeviceTypeViewModel { Id = c.State.NextId(), Name = name, UserDefinedType = true };
            c.Account.DeviceTypes.Add(type);
        }
        return new DeviceRes.DeviceTypeCreate { NewDeviceTypeId = type.Id };
    }

    private static string CheckDeviceName(Account a, string name, Device self)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return "Please enter a device name.";
        }
        bool taken = a.Devices.Any(d => d != self && string.Equals(d.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));
        return taken ? $"You already have a device named {name.Trim()}." : null;
    }

    /// <summary>M-18: a new appliance; success is signalled by the absence of a status.</summary>
    private static DeviceRes.Create CreateDevice(Call c)
    {
        var body = c.Body.Obj("device");
        string name = body.Str("deviceName");
        string error = CheckDeviceName(c.Account, name, null);
        if (error != null)
        {
            return Fail<DeviceRes.Create>(error, ErrorType.InvalidRequestModel);
        }
        string type = body.Str("type");
        var device = new Device
        {
            Id = c.State.NextId(),
            Name = name.Trim(),
            Brand = body.Str("brandName") ?? "",
            Model = body.Str("modelName") ?? "",
            Type = string.IsNullOrWhiteSpace(type) ? "Other" : type,
            Watts = WattsFor(type),
            StandbyWatts = 1.5,
            Since = c.Now.Date
        };
        c.Account.Devices.Add(device);
        var modlet = c.Account.FindModlet(body.Int("modletId"));
        if (modlet != null)
        {
            Attach(c.Account, device, modlet, body.Int("channelPosition"), c.Now);
        }
        return new DeviceRes.Create { DeviceId = device.Id };
    }

    /// <summary>A plausible power draw for a new appliance of this type.</summary>
    private static double WattsFor(string type)
    {
        string t = (type ?? "").ToLowerInvariant();
        return t.Contains("air") || t.Contains("ac") ? 900 : t.Contains("heat") ? 1300 : t.Contains("dehumid") ? 300
            : t.Contains("tele") || t.Contains("tv") ? 120 : t.Contains("fan") ? 60 : t.Contains("lamp") || t.Contains("light") ? 40 : 150;
    }

    /// <summary>M-19: renames, retypes and moves (modletId; 0 or null detaches) an appliance.</summary>
    private static DeviceRes.Update UpdateDevice(Call c)
    {
        var body = c.Body.Obj("device");
        var device = c.Account.FindDevice(body.Int("deviceId"));
        if (device == null)
        {
            return Fail<DeviceRes.Update>("This device was not found.", ErrorType.DeviceDoesNotExist);
        }
        string name = body.Str("deviceName") ?? device.Name;
        string error = CheckDeviceName(c.Account, name, device);
        if (error != null)
        {
            return Fail<DeviceRes.Update>(error, ErrorType.InvalidRequestModel);
        }
        int? modletId = body.Int("modletId");
        var modlet = c.Account.FindModlet(modletId);
        if (modletId > 0 && modlet == null)
        {
            return Fail<DeviceRes.Update>("This modlet was not found.", ErrorType.ModletDoesNotExist);
        }
        device.Name = name.Trim();
        device.Brand = body.Str("brandName") ?? device.Brand;
        device.Model = body.Str("modelName") ?? device.Model;
        device.Type = body.Str("type") ?? device.Type;
        if (modlet == null)
        {
            device.ModletId = null;
            device.Channel = null;
        }
        else if (modlet.Id != device.ModletId)
        {
            Attach(c.Account, device, modlet, body.Int("channelPosition"), c.Now);
        }
        return new DeviceRes.Update();
    }

    /// <summary>
    /// Puts an appliance on a modlet channel: the wanted one if free, else the first free one, else
    /// the wanted one or channel 1 (whose appliance is then unplugged).
    /// </summary>
    private static void Attach(Account a, Device device, Modlet modlet, int? wanted, DateTime now)
    {
        var used = a.Devices.Where(d => d != device && d.ModletId == modlet.Id).ToList();
        var free = Enumerable.Range(1, modlet.Channels).Where(p => used.All(d => d.Channel != p)).ToList();
        bool valid = wanted >= 1 && wanted <= modlet.Channels;
        int channel = valid && free.Contains(wanted.Value) ? wanted.Value : free.Count > 0 ? free[0] : valid ? wanted.Value : 1;
        foreach (var other in used.Where(d => d.Channel == channel))
        {
            other.ModletId = null;
            other.Channel = null;
        }
        if (device.ModletId == null && device.Since == null)
        {
            device.Since = now.Date;
        }
        device.ModletId = modlet.Id;
        device.Channel = channel;
    }

    /// <summary>M-21/M-22: sets the appliance's on/off state (refused while its modlet is offline).</summary>
    private static T Switch<T>(Call c, bool on) where T : RalteLor.API.Models.Common.Responses.APIResponse, new()
    {
        var device = c.Account.FindDevice(c.Body.Int("id"));
        var modlet = c.Account.FindModlet(device?.ModletId);
        if (device == null || modlet == null)
        {
            return Fail<T>("This device is not plugged into a modlet.", ErrorType.DeviceDoesNotExist);
        }
        if (!modlet.Online)
        {
            return Fail<T>("The modlet is offline.", ErrorType.ModletDoesNotExist);
        }
        device.IsOn = on;
        return new T();
    }

    /// <summary>M-23: renames a modlet and moves it to one of the user's locations (by id, else by name).</summary>
    private static SmartRes.Update UpdateSmartAc(Call c)
    {
        var body = c.Body.Obj("modlet");
        var modlet = c.Account.FindModlet(body.Int("modletId"));
        if (modlet == null)
        {
            return Fail<SmartRes.Update>("This modlet was not found.", ErrorType.ModletDoesNotExist);
        }
        string locationName = body.Str("locationName")?.Trim();
        var location = c.Account.FindLocation(body.Int("locationId"))
            ?? c.Account.Locations.FirstOrDefault(l => string.Equals(l.Name, locationName, StringComparison.OrdinalIgnoreCase));
        if (location != null)
        {
            modlet.LocationId = location.Id;
        }
        string name = body.Str("modletName");
        if (!string.IsNullOrWhiteSpace(name))
        {
            modlet.Name = name.Trim();
        }
        return new SmartRes.Update();
    }
}
