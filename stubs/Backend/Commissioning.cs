// Stand-in for the plug's local Wi-Fi API (D-1 to D-4, XML, normally http://192.168.240.1) and the
// main API's commissioning calls (M-37 to M-42). Both share the plug's state: once the plug has been
// told to join a seeded network with its right password, the cloud finds it, the user claims it,
// and a thermostat search can pair a remote that is near it.
using RalteLor.API.Models.Common.Infrastructure;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Models.Xml;
using static RalteLor.API.Models.Common.Errors.Definitions;
using CommRes = RalteLor.API.Models.MyModlet.Commissioning.Responses;

namespace Backend;

internal static partial class Api
{
    private const string NetworkPath = "/gainspan/system/config/network";

    private static void MapPlug(WebApplication app, BackendState s)
    {
        Route(app, s, "GET", NetworkPath, c =>
        {
            var plug = c.State.Plug;
            // Asking for the MAC means the user is (again) on the plug's own access point.
            plug.Joined = false;
            var network = new Network
            {
                Client = new Client
                {
                    Wireless = new Wireless { SSID = plug.Ssid ?? "", Password = "", Channel = plug.Channel, Security = plug.Security ?? "none", Wepauth = "" },
                    Ip = new Ip { IpType = "dhcp" }
                },
                MacAddress = plug.Mac
            };
            return (XmlType, ToXml(network));
        });
        Route(app, s, "GET", "/gainspan/system/prov/ap_list", c =>
        {
            var list = new AccessPointsList
            {
                AccessPoints = c.State.Plug.Networks.Select((n, i) => new AccessPoint
                {
                    Index = i,
                    SSID = n.Ssid,
                    RSSI = n.Rssi.ToString(),
                    NetworkType = "Infrastructure",
                    Security = n.Security,
                    Channel = n.Channel
                }).ToList()
            };
            return (XmlType, ToXml(list));
        });
        Route(app, s, "POST", NetworkPath, c => (XmlType, PlugConfigure(c)));
    }

    /// <summary>True when the app skips SwitchAP for this plug (its MAC quirk) and joins on SelectNetwork alone.</summary>
    private static bool SkipsSwitch(Plug plug)
    {
        string mac = plug.CloudMac.ToUpperInvariant();
        return mac.Contains("804F58") || mac.Contains("584F80");
    }

    /// <summary>D-3 stores the network to join; D-4 (mode client) makes the plug try it.</summary>
    private static string PlugConfigure(Call c)
    {
        var plug = c.State.Plug;
        if (c.Text.Contains("<mode>", StringComparison.OrdinalIgnoreCase))
        {
            var mode = FromXml<SwitchAp>(c.Text);
            if (mode?.Client?.Trim() == "client")
            {
                TryJoin(plug);
            }
            return "<network><status>ok</status></network>";
        }
        var select = FromXml<SelectNetwork>(c.Text);
        var wireless = select?.Client?.Wireless;
        if (wireless == null)
        {
            return "<network><status>bad request</status></network>";
        }
        plug.Ssid = wireless.SSID;
        plug.Password = wireless.Password ?? "";
        plug.Security = wireless.Security;
        plug.Channel = wireless.Channel;
        plug.Joined = false;
        if (SkipsSwitch(plug))
        {
            TryJoin(plug);
        }
        return "<network><status>ok</status></network>";
    }

    /// <summary>Joins when the stored network is one the plug sees and the password is right (or the network is open).</summary>
    private static void TryJoin(Plug plug)
    {
        var network = plug.Networks.FirstOrDefault(n => n.Ssid == plug.Ssid);
        bool open = network != null && string.Equals(network.Security, "none", StringComparison.OrdinalIgnoreCase);
        plug.Joined = network != null && (open || network.Password == plug.Password);
    }

    private static void MapCommissioning(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "POST", "/api/commissioning/searchforwifimodlet", SearchForModlet);
        MyModlet(app, s, "POST", "/api/commissioning/modletupdate", UpdateModlet);
        MyModlet(app, s, "POST", "/api/commissioning/CheckForUpdatedModlet", c => new CommRes.CheckForUpdatedModlet
        {
            modletUpdated = c.State.Plug.Updated && SameMac(c.Body.Str("macAddress"), c.State.Plug.CloudMac)
        });
        MyModlet(app, s, "POST", "/api/commissioning/startthermostatsearch", c =>
        {
            var modlet = c.Account.FindModletByMac(c.Body.Str("macAddress"));
            if (modlet == null || !modlet.Online)
            {
                return Fail<CommRes.StartThermostatSearch>(modlet == null ? "This modlet was not found." : "The modlet is offline.", ErrorType.ModletDoesNotExist);
            }
            modlet.Searching = true;
            modlet.SearchPolls = 0;
            return new CommRes.StartThermostatSearch();
        });
        MyModlet(app, s, "POST", "/api/commissioning/checkforjoinedthermostat", CheckForThermostat);
        MyModlet(app, s, "POST", "/api/commissioning/stopThermostatSearch", c =>
        {
            var modlet = c.Account.FindModletByMac(c.Body.Str("macAddress"));
            if (modlet != null)
            {
                modlet.Searching = false;
            }
            return new CommRes.StopThermostatSearch();
        });
    }

    internal static bool SameMac(string a, string b) => string.Equals(a?.Trim(), b, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// M-37: the plug is found once it joined a network; the reply carries the user's appliances,
    /// device types and locations, and IsRejoin when the user already owns this MAC.
    /// </summary>
    private static CommRes.SearchForWiFiModlet SearchForModlet(Call c)
    {
        var plug = c.State.Plug;
        var a = c.Account;
        if (!plug.Joined || !SameMac(c.Body.Str("macAddress"), plug.CloudMac))
        {
            return Fail<CommRes.SearchForWiFiModlet>("No new modlet has been found yet.", ErrorType.NoUnclaimedWiFiModlets);
        }
        plug.Updated = false;
        var owned = a.FindModletByMac(plug.CloudMac);
        var type = (ModletType)plug.ModletType;
        var location = a.LocationOrDefault(owned?.LocationId);
        var modlet = new ClientModlet(type)
        {
            ModletId = owned?.Id,
            DongleMacAddress = plug.CloudMac,
            Name = owned?.Name ?? "Modlet " + plug.CloudMac.Substring(0, 4),
            HWVersion = plug.HwVersion,
            FWVersion = plug.FwVersion,
            IsOTA = true,
            LocationId = location?.Id,
            LocationName = location?.Name,
            MacAddress = plug.CloudMac,
            CreatedAt = c.Now,
            UpdatedAt = c.Now,
            UserId = a.UserId
        };
        return new CommRes.SearchForWiFiModlet
        {
            ClientModlet = modlet,
            AddressId = location?.Address?.Id,
            // Unplugged appliances first: the app preselects the first one.
            UserAppliances = a.Devices.OrderBy(d => d.ModletId != null).Select(d => new ClientAppliance
            {
                Id = d.Id,
                Name = d.Name,
                BrandName = d.Brand ?? "",
                ModelName = d.Model ?? "",
                LocationId = a.FindModlet(d.ModletId)?.LocationId,
                AssociatedModlet = a.FindModlet(d.ModletId)?.Mac,
                ApplianceTypeId = (short?)FindDeviceType(c.State, a, d.Type)?.Id,
                ApplianceTypeName = d.Type
            }).ToList(),
            UserDeviceTypes = a.AllDeviceTypes(c.State).ToList(),
            UserLocations = a.Locations.Select(l => LocationView(a, l)).ToList(),
            ModletType = type,
            IsRejoin = owned != null
        };
    }

    /// <summary>M-38: claims the plug for the user (name, location), plugs the chosen appliance into channel 1.</summary>
    private static CommRes.ModletUpdate UpdateModlet(Call c)
    {
        var plug = c.State.Plug;
        var a = c.Account;
        var body = c.Body.Obj("clientModlet");
        string mac = body.Str("macAddress") ?? body.Str("dongleMacAddress");
        if (!plug.Joined || !SameMac(mac, plug.CloudMac))
        {
            return Fail<CommRes.ModletUpdate>("This modlet is not online.", ErrorType.DongleMacAddressDoesNotExist);
        }
        foreach (var other in c.State.Accounts.Where(x => x != a))
        {
            var theirs = other.FindModletByMac(plug.CloudMac);
            if (theirs != null)
            {
                other.Modlets.Remove(theirs);
                other.Devices.Where(d => d.ModletId == theirs.Id).ToList().ForEach(d => d.ModletId = d.Channel = null);
            }
        }
        var modlet = a.FindModletByMac(plug.CloudMac);
        if (modlet == null)
        {
            modlet = new Modlet
            {
                Id = c.State.NextId(),
                Mac = plug.CloudMac,
                RemoteNear = plug.RemoteNear,
                Channels = plug.ModletType == (int)ModletType.ModletBean ? 1 : 2,
                HwVersion = plug.HwVersion,
                FwVersion = plug.FwVersion
            };
            a.Modlets.Add(modlet);
        }
        string name = body.Str("name");
        modlet.Name = string.IsNullOrWhiteSpace(name) ? modlet.Name ?? "Modlet " + modlet.Id : name.Trim();
        modlet.LocationId = a.FindLocation(c.Body.Int("locationId"))?.Id ?? a.LocationOrDefault(modlet.LocationId)?.Id ?? 0;
        modlet.Online = true;
        var device = a.FindDevice(c.Body.Obj("clientDevice").Int("deviceId"));
        if (device != null && device.ModletId != modlet.Id)
        {
            Attach(a, device, modlet, 1, c.Now);
        }
        plug.Updated = true;
        return new CommRes.ModletUpdate();
    }

    /// <summary>M-41: a remote near the modlet joins on the second poll of a running search; it then shows in M-15.</summary>
    private static CommRes.CheckForJoinedThermostat CheckForThermostat(Call c)
    {
        var modlet = c.Account.FindModletByMac(c.Body.Str("macAddress"));
        if (modlet == null || !modlet.Searching)
        {
            return new CommRes.CheckForJoinedThermostat { ThermostatJoined = false };
        }
        modlet.SearchPolls++;
        if (!modlet.RemoteNear || !modlet.Online || modlet.SearchPolls < 2)
        {
            return new CommRes.CheckForJoinedThermostat { ThermostatJoined = false };
        }
        modlet.Searching = false;
        modlet.Thermostat ??= new Thermostat { Id = c.State.NextId(), Current = 77, Target = 73 };
        modlet.Thermostat.TargetUpdated = c.Now;
        return new CommRes.CheckForJoinedThermostat { ThermostatJoined = true };
    }
}
