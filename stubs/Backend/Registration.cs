// Stand-in for the RalteLor main API, sign-up area (M-1 to M-6): e-mail verification codes,
// program enrolments, quick keys, registration keys, time zones and account creation.
using RalteLor.API.Models.MyModlet.ViewModels;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RegRes = RalteLor.API.Models.MyModlet.Registration.Responses;
using UserRes = RalteLor.API.Models.MyModlet.User.Responses;

namespace Backend;

internal static partial class Api
{
    private const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

    private static void MapRegistration(WebApplication app, BackendState s)
    {
        MyModlet(app, s, "POST", "/api/registration/ValidateEmailMobile", ValidateEmail, auth: false);
        MyModlet(app, s, "POST", "/api/registration/ConfirmValidationCode", ConfirmCode, auth: false);
        MyModlet(app, s, "POST", "/api/registration/CheckQuickKey", CheckQuickKey, auth: false);
        MyModlet(app, s, "POST", "/api/registration/CheckRegistrationKey", CheckRegistrationKey, auth: false);
        MyModlet(app, s, "GET", "/api/registration/timezonesget", c => new RegRes.TimezonesGet { Timezones = c.State.TimeZones }, auth: false);
        MyModlet(app, s, "POST", "/api/User/Create", CreateUser, auth: false);
    }

    private static Enrollment FindEnrollment(BackendState s, string email)
    {
        return s.Enrollments.FirstOrDefault(e => string.Equals(e.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>M-1: residential e-mails must be enrolled; sends a 6-character code.</summary>
    private static RegRes.ValidateEmail ValidateEmail(Call c)
    {
        string email = c.Body.Str("emailAddress")?.Trim();
        bool utility = c.Body.Bool("isUtilityCustomer") ?? false;
        if (string.IsNullOrEmpty(email) || !email.Contains('@'))
        {
            return Fail<RegRes.ValidateEmail>("Please enter a valid e-mail address.", ErrorType.InvalidRequestModel);
        }
        if (c.State.FindAccount(email) != null)
        {
            return Fail<RegRes.ValidateEmail>("An account with this e-mail already exists. Please log in.", ErrorType.UserAlreadyExists);
        }
        if (utility && FindEnrollment(c.State, email) == null)
        {
            return Fail<RegRes.ValidateEmail>("This e-mail is not enrolled in a program.", ErrorType.NoUserFound);
        }
        var verification = new Verification { Code = RandomText(CodeChars, 6), IsUtility = utility };
        c.State.Verifications[email] = verification;
        c.State.SendMail(email, $"Your verification code is {verification.Code}");
        return new RegRes.ValidateEmail { ServerStatus = "sent", Attempt = "1", Id = email, RequestId = Guid.NewGuid().ToString("N") };
    }

    /// <summary>M-2: checks the code; residential users get their enrolment record back.</summary>
    private static RegRes.AccountDetailLookup ConfirmCode(Call c)
    {
        string email = c.Body.Str("email")?.Trim() ?? "";
        string code = c.Body.Str("validationCode")?.Trim();
        if (!c.State.Verifications.TryGetValue(email, out var verification) || !string.Equals(verification.Code, code, StringComparison.OrdinalIgnoreCase))
        {
            return Fail<RegRes.AccountDetailLookup>("Invalid verification code.", ErrorType.NoUserFound);
        }
        verification.Confirmed = true;
        var e = verification.IsUtility ? FindEnrollment(c.State, email) : null;
        if (e == null)
        {
            return new RegRes.AccountDetailLookup { EmailAddress = email };
        }
        return new RegRes.AccountDetailLookup
        {
            FirstName = e.FirstName,
            LastName = e.LastName,
            EmailAddress = e.Email,
            Street = e.Street,
            City = e.City,
            State = e.State,
            Country = e.Country,
            PostalCode = e.PostalCode,
            ProgramName = e.ProgramName,
            RegistrationKey = e.RegistrationKey
        };
    }

    private static RegistrationKey FindKey(BackendState s, string key)
    {
        return s.RegistrationKeys.FirstOrDefault(k => string.Equals(k.Key, key?.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>M-3: a quick key stands for a registration key; the app wants activatedAt set.</summary>
    private static RegRes.CheckQuickRegistrationKey CheckQuickKey(Call c)
    {
        string quick = c.Body.Str("quickKey")?.Trim() ?? "";
        var key = c.State.QuickKeys.TryGetValue(quick, out string full) ? FindKey(c.State, full) : null;
        if (key == null)
        {
            return Fail<RegRes.CheckQuickRegistrationKey>("Quick key was not found.", ErrorType.InvalidQuickKey);
        }
        if (key.ActivatedAt != null)
        {
            return Fail<RegRes.CheckQuickRegistrationKey>("This registration key has already been used.", ErrorType.RegistrationKeyAlreadyUsed);
        }
        var reply = Newtonsoft.Json.JsonConvert.DeserializeObject<RegRes.CheckQuickRegistrationKey>(Serialize(KeyReply(key)));
        reply.ActivatedAt = reply.CreatedAt;
        return reply;
    }

    /// <summary>M-4: an unused key has no activatedAt (0001-01-01); a used one has its date.</summary>
    private static RegRes.CheckRegistrationKey CheckRegistrationKey(Call c)
    {
        var key = FindKey(c.State, c.Body.Str("key"));
        if (key == null)
        {
            return Fail<RegRes.CheckRegistrationKey>("This registration key was not found.", ErrorType.InvalidRegistrationKey);
        }
        return KeyReply(key);
    }

    private static RegRes.CheckRegistrationKey KeyReply(RegistrationKey key)
    {
        return new RegRes.CheckRegistrationKey
        {
            RegistrationKey = key.Key,
            CreatedAt = DateTime.SpecifyKind(key.CreatedAt, DateTimeKind.Utc),
            ActivatedAt = key.ActivatedAt ?? DateTime.MinValue,
            CompanyName = key.CompanyName,
            ProgramName = key.ProgramName,
            ProgramDbName = key.ProgramName,
            PurchaseChannelName = "Retail",
            CompanyType = key.CompanyType,
            UserType = key.UserType,
            IsWifi = true,
            status = Ok()
        };
    }

    /// <summary>M-6: creates the account after a confirmed e-mail; the registration key becomes used.</summary>
    private static UserRes.Create CreateUser(Call c)
    {
        var b = c.Body;
        string email = b.Str("emailAddress")?.Trim() ?? "";
        string password = b.Str("password") ?? "";
        bool business = string.Equals(b.Str("userType"), "Business", StringComparison.OrdinalIgnoreCase);
        var enrollment = business ? null : FindEnrollment(c.State, email);
        var key = FindKey(c.State, b.Str("registrationKey") ?? enrollment?.RegistrationKey);
        string error = null;
        if (c.State.FindAccount(email) != null)
        {
            error = "An account with this e-mail already exists.";
        }
        else if (!c.State.Verifications.TryGetValue(email, out var v) || !v.Confirmed)
        {
            error = "Please confirm your e-mail address first.";
        }
        else if (password.Trim().Length < 7)
        {
            error = "Please choose a password with at least 7 characters.";
        }
        else if (business && (key == null || key.ActivatedAt != null))
        {
            error = key == null ? "The registration key is not valid." : "This registration key has already been used.";
        }
        else if (!business && enrollment == null)
        {
            error = "This e-mail is not enrolled in a program.";
        }
        if (error != null)
        {
            return Fail<UserRes.Create>(error, ErrorType.CannotCreateUser);
        }
        string program = business ? "" : (b.Str("programName") ?? enrollment.ProgramName ?? "");
        var account = new Account
        {
            UserId = c.State.NextId(),
            Email = email,
            Password = password,
            FirstName = b.Str("firstName") ?? enrollment?.FirstName ?? "",
            LastName = b.Str("lastName") ?? enrollment?.LastName ?? "",
            RegKey = key?.Key ?? enrollment?.RegistrationKey ?? "",
            ShowSmsPopup = true,
            Programs = program.Length > 0 ? new List<string> { program } : new List<string>(),
            RewardsProgram = program.Length == 0 ? null : new RewardsProgramViewModel
            {
                RewardsProgramName = program,
                RewardsProgramURL = "https://utility-program.example/rewards",
                RewardsPointsBrandName = program == "Cool Points" ? "Cool Points" : "Points",
                HasLocalDeals = true
            },
            Settings = new UserSettingsViewModel
            {
                TimeZone = b.Str("timeZone") ?? "Eastern Standard Time",
                ElectricityPrice = 0.15,
                BaselinePeriodStart = c.Now.Date.AddDays(-60),
                BaselinePeriodEnd = c.Now.Date.AddDays(-30),
                StandbyStartTime = new TimeSpan(22, 0, 0),
                StandbyEndTime = new TimeSpan(6, 0, 0)
            }
        };
        account.Locations.Add(new Location
        {
            Id = c.State.NextId(),
            Name = "Default Location",
            Address = new AddressViewModel
            {
                Id = c.State.NextId(),
                AddressName = "Home",
                Street = b.Str("street") ?? "",
                StreetTwo = b.Str("aptOrSuite") ?? "",
                City = b.Str("city") ?? "",
                State = b.Str("state") ?? "",
                ZipCode = b.Str("zipCode") ?? ""
            }
        });
        if (key != null)
        {
            key.ActivatedAt = c.Now;
        }
        c.State.Verifications.Remove(email);
        c.State.Accounts.Add(account);
        return new UserRes.Create { UserId = account.UserId };
    }
}
