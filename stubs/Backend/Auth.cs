// Stand-in for the RalteLor auth server: POST /token (password grant) for the main API and the
// rewards API, and the bearer check every other endpoint uses.
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using RalteLor.API.Models.MyModlet.Account.Responses;
using static RalteLor.API.Models.Common.Errors.Definitions;

namespace Backend;

internal static partial class Api
{
    private static readonly byte[] TokenKey = Encoding.UTF8.GetBytes("RalteLor stand-in token key");

    /// <summary>Client ids as the app writes them; the rewards one is empty for other programs.</summary>
    private static readonly Dictionary<string, string> ClientAudiences = new()
    {
        ["YOUR_CLIENT_ID"] = "mm",
        ["<REWARDS_CLIENT_ID_CE>"] = "rw",
        ["<REWARDS_CLIENT_ID_NG>"] = "rw",
        [""] = "rw"
    };

    private static void MapAuth(WebApplication app, BackendState s)
    {
        Route(app, s, "POST", "/token", c => (JsonType, Serialize(IssueToken(c))));
    }

    /// <summary>A-1/A-2: checks the form's credentials and client id and issues a token for the account.</summary>
    private static Token IssueToken(Call c)
    {
        var form = QueryHelpers.ParseQuery(c.Text ?? "");
        string user = form["username"].ToString().Trim();
        string password = form["password"].ToString();
        string client = form["client_id"].ToString();
        string error = null;
        var account = c.State.FindAccount(user);
        if (form["grant_type"] != "password")
        {
            error = "unsupported_grant_type";
        }
        else if (!ClientAudiences.TryGetValue(client, out _))
        {
            error = "invalid_client";
        }
        else if (user.Length == 0 || password.Length == 0)
        {
            error = "The user name or password is empty.";
        }
        else if (account == null)
        {
            error = "Wrong email for login";
        }
        else if (account.Password != password)
        {
            error = "Wrong password";
        }
        if (error != null)
        {
            return new Token { Error = error, status = Err(error, ErrorType.PasswordIncorrect) };
        }
        return new Token
        {
            accessToken = TokenFor(account, ClientAudiences[client]),
            expiresIn = 1209599,
            userName = account.Email,
            issued = c.Now,
            expires = c.Now.AddDays(14),
            status = Ok()
        };
    }

    /// <summary>
    /// An opaque token derived from the account's e-mail and password (so it stays valid across
    /// restarts of the stand-in and ends when the password changes).
    /// </summary>
    private static string TokenFor(Account account, string audience)
    {
        byte[] hash = HMACSHA256.HashData(TokenKey, Encoding.UTF8.GetBytes(audience + "\n" + account.Email.ToLowerInvariant() + "\n" + account.Password));
        return audience + "_" + Convert.ToHexString(hash, 0, 20).ToLowerInvariant();
    }

    /// <summary>The account an "Authorization: Bearer ..." header belongs to, or null.</summary>
    private static Account AccountForBearer(BackendState s, string header)
    {
        if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        string token = header.Substring(7).Trim();
        int cut = token.IndexOf('_');
        if (cut <= 0)
        {
            return null;
        }
        string audience = token.Substring(0, cut);
        return s.Accounts.FirstOrDefault(a => a.Password != null && TokenFor(a, audience) == token);
    }
}
