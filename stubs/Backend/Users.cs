// Stand-in for the RalteLor main API, user area: the profile, mobile preferences, savings and
// SMS settings (M-9 to M-13) and the forgotten-password flow (M-7, M-8).
using RalteLor.API.Models.MyModlet.ViewModels;
using static RalteLor.API.Models.Common.Errors.Definitions;
using UserRes = RalteLor.API.Models.MyModlet.User.Responses;

namespace Backend;

internal static partial class Api
{
    private const string PasswordChars = "abcdefghjkmnpqrstuvwxyz23456789";

    private static void MapUsers(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "POST", "/api/user/passwordreset", ResetPassword, auth: false);
        MyModlet(app, s, "POST", "/api/user/passwordupdate", UpdatePassword, auth: false);
        MyModlet(app, s, "GET", "/api/user/get", c => new UserRes.Get { User = UserView(c.Account) });
        MyModlet(app, s, "GET", "/api/user/getmobilepreferences", c => new UserRes.GetMobilePreferences
        {
            TemperatureUnitType = c.Account.TemperatureUnit,
            ShouldShowSmsPopup = c.Account.ShowSmsPopup
        });
        MyModlet(app, s, "POST", "/api/user/updatemobilepreferences", c =>
        {
            string unit = c.Body.Str("temperatureUnitType") ?? "";
            c.Account.TemperatureUnit = unit.Contains('c', StringComparison.OrdinalIgnoreCase) ? "C" : "F";
            return new UserRes.UpdateMobilePreferences();
        });
        MyModlet(app, s, "POST", "/api/user/savingsSettingsUpdate", c =>
        {
            var price = c.Body.Num("priceOfElectricity");
            if (price == null || price < 0 || price > 10)
            {
                return Fail<UserRes.SavingsSettingsUpdate>("Please enter a valid price per kWh.", ErrorType.InvalidRequestModel);
            }
            var settings = c.Account.Settings;
            settings.ElectricityPrice = price.Value;
            settings.StandbyStartTime = TimeSpan.TryParse(c.Body.Str("standbyStartTime"), out var start) ? start : settings.StandbyStartTime;
            settings.StandbyEndTime = TimeSpan.TryParse(c.Body.Str("standbyEndTime"), out var end) ? end : settings.StandbyEndTime;
            return new UserRes.SavingsSettingsUpdate();
        });
        MyModlet(app, s, "POST", "/api/user/updatesmspreferences", c =>
        {
            c.Account.SmsConsent = c.Body.Bool("userGaveConsent") ?? false;
            c.Account.ShowSmsPopup = false;
            return new UserRes.UpdateSMSPreferences();
        });
    }

    /// <summary>M-9's user object; every required member is set.</summary>
    private static UserViewModel UserView(Account a)
    {
        return new UserViewModel
        {
            FirstName = a.FirstName ?? "",
            LastName = a.LastName ?? "",
            Email = a.Email,
            RegKey = a.RegKey ?? "",
            Role = a.Role ?? "Owner",
            IsWifi = a.IsWifi,
            Programs = a.Programs,
            RewardsProgramSettings = a.RewardsProgram,
            UserSettings = a.Settings
        };
    }

    /// <summary>M-7: makes a temporary password and mails it.</summary>
    private static UserRes.PasswordReset ResetPassword(Call c)
    {
        var account = c.State.FindAccount(c.Body.Str("emailAddress"));
        if (account == null)
        {
            return Fail<UserRes.PasswordReset>("We could not find an account with that e-mail address.", ErrorType.NoUserFound);
        }
        account.TempPassword = RandomText(PasswordChars, 8);
        c.State.SendMail(account.Email, $"Your temporary password is {account.TempPassword}");
        return new UserRes.PasswordReset { ServerStatus = "sent", Attempt = "1", Id = account.UserId.ToString(), RequestId = Guid.NewGuid().ToString("N") };
    }

    /// <summary>M-8: the temporary (or current) password sets a new one.</summary>
    private static UserRes.PasswordUpdate UpdatePassword(Call c)
    {
        var account = c.State.FindAccount(c.Body.Str("accountEmail"));
        string current = c.Body.Str("currentPassword")?.Trim();
        string next = c.Body.Str("newPassword");
        bool known = account != null && !string.IsNullOrEmpty(current) && (current == account.TempPassword || current == account.Password);
        if (!known)
        {
            return Fail<UserRes.PasswordUpdate>("The e-mail or temporary password is incorrect.", ErrorType.LoginIncorrectTempPasswordOrEmail);
        }
        if (string.IsNullOrWhiteSpace(next) || next.Length < 7)
        {
            return Fail<UserRes.PasswordUpdate>("Please choose a password with at least 7 characters.", ErrorType.InvalidRequestModel);
        }
        account.Password = next;
        account.TempPassword = null;
        return new UserRes.PasswordUpdate();
    }

    private static string RandomText(string alphabet, int length)
    {
        return new string(Enumerable.Range(0, length).Select(_ => alphabet[Random.Shared.Next(alphabet.Length)]).ToArray());
    }
}
