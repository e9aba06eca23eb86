// Stand-in for the RalteLor auth server, main API, rewards API and the plug's local Wi-Fi API:
// the host (Kestrel on 127.0.0.1 only) and the plumbing every endpoint shares: reading bodies,
// finding the caller from the bearer, and writing JSON (Newtonsoft) or XML replies, always HTTP 200.
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.Common.Responses;
using static RalteLor.API.Models.Common.Errors.Definitions;

namespace Backend;

/// <summary>
/// The stand-in for the app's four servers (auth, main API, rewards API, plug), all on one
/// loopback base URL. Start it in-process with <see cref="StartAsync"/>, or run Program.cs.
/// </summary>
public sealed class BackendServer : IAsyncDisposable
{
    private readonly WebApplication _app;

    private BackendServer(WebApplication app, BackendState state, string baseUrl)
    {
        _app = app;
        State = state;
        BaseUrl = baseUrl;
    }

    /// <summary>The actual http://127.0.0.1:PORT the server listens on.</summary>
    public string BaseUrl { get; }

    /// <summary>The in-memory state, including the outbox and the accounts.</summary>
    public BackendState State { get; }

    /// <summary>
    /// Loads the seed (default: seed.json next to the assembly) and starts listening. Port 0 picks a
    /// free port. Any host other than 127.0.0.1 or localhost is refused.
    /// </summary>
    public static async Task<BackendServer> StartAsync(string url = "http://127.0.0.1:0", string seedPath = null)
    {
        int port = LoopbackPort(url);
        var state = BackendState.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port));
        builder.Services.AddSingleton<IHostLifetime, QuietLifetime>();
        var app = builder.Build();
        Api.MapAll(app, state);
        await app.StartAsync();
        string address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        return new BackendServer(app, state, address.TrimEnd('/'));
    }

    /// <summary>The port of an http URL on 127.0.0.1 (or localhost); throws for any other address.</summary>
    public static int LoopbackPort(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.Scheme != "http")
        {
            throw new ArgumentException($"Not an http URL: {url}");
        }
        bool loopback = uri.Host == "localhost" || (IPAddress.TryParse(uri.Host, out var ip) && ip.Equals(IPAddress.Loopback));
        if (!loopback)
        {
            throw new ArgumentException($"The stand-in listens on 127.0.0.1 only, not on {uri.Host}.");
        }
        return uri.Port;
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
    }

    /// <summary>Leaves Ctrl+C and SIGTERM to the process that hosts the server.</summary>
    private sealed class QuietLifetime : IHostLifetime
    {
        public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;

        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    }
}

/// <summary>One request as a handler sees it.</summary>
internal sealed class Call
{
    public BackendState State;
    public HttpContext Http;
    public string Text;
    /// <summary>The JSON body (dates kept as strings); empty when there is none.</summary>
    public JObject Body;
    /// <summary>The account the bearer token belongs to, or null.</summary>
    public Account Account;
    public DateTime Now;

    public string BaseUrl => $"{Http.Request.Scheme}://{Http.Request.Host}";
}

/// <summary>The endpoints (one partial file per area) and the helpers they share.</summary>
internal static partial class Api
{
    private const string JsonType = "application/json";
    private const string XmlType = "application/xml";

    private static readonly JsonSerializerSettings JsonSettings = new() { Converters = { new ErrorTypeConverter() } };
    private static readonly JsonSerializerSettings BodySettings = new() { DateParseHandling = DateParseHandling.None };

    /// <summary>Registers every endpoint, the outbox and a catch-all (HTTP 200 with an error body) for anything else.</summary>
    public static void MapAll(WebApplication app, BackendState s)
    {
        MapAuth(app, s);
        MapUsers(app, s);
        MapRegistration(app, s);
        MapDevices(app, s);
        MapDemandResponse(app, s);
        MapEnergy(app, s);
        MapSchedules(app, s);
        MapRewards(app, s);
        MapPlug(app, s);
        MapCommissioning(app, s);
        Route(app, s, "GET", "/outbox", c => ("text/plain; charset=utf-8", string.Concat(c.State.Outbox.Select(m => m + "\n"))));
        app.MapFallback((RequestDelegate)(async http =>
        {
            http.Response.ContentType = JsonType;
            var reply = new APIResponse { status = Err($"The stand-in has no endpoint {http.Request.Method} {http.Request.Path}.", ErrorType.NotFound) };
            await http.Response.WriteAsync(Serialize(reply));
        }));
    }

    /// <summary>Maps one method and path; the handler runs under the state lock and returns (content type, body).</summary>
    private static void Route(WebApplication app, BackendState s, string method, string path, Func<Call, (string, string)> handler)
    {
        app.MapMethods(path, new[] { method }, (RequestDelegate)(async http =>
        {
            string text;
            using (var reader = new StreamReader(http.Request.Body))
            {
                text = await reader.ReadToEndAsync();
            }
            string contentType;
            string reply;
            try
            {
                lock (s.Sync)
                {
                    var call = new Call { State = s, Http = http, Text = text, Body = ParseJson(text), Now = DateTime.UtcNow };
                    call.Account = AccountForBearer(s, http.Request.Headers.Authorization.ToString());
                    (contentType, reply) = handler(call);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"[backend] {method} {path} failed: {e}");
                contentType = JsonType;
                reply = Serialize(new APIResponse { status = Err("The stand-in server failed: " + e.Message, ErrorType.Unknown) });
            }
            http.Response.StatusCode = 200;
            http.Response.ContentType = contentType;
            await http.Response.WriteAsync(reply);
        }));
    }

    /// <summary>
    /// Maps a Main-API endpoint replying with an APIResponse subclass. Without a known bearer
    /// (when <paramref name="auth"/>) the reply is an error of the same type. A missing status
    /// becomes a non-error one unless <paramref name="nullStatus"/>.
    /// </summary>
    private static void MyModlet<T>(WebApplication app, BackendState s, string method, string path, Func<Call, T> handler, bool auth = true, bool nullStatus = false)
        where T : APIResponse, new()
    {
        Route(app, s, method, path, c =>
        {
            T reply = auth && c.Account == null ? Fail<T>("Your session has ended. Please log in again.", ErrorType.InvalidToken) : handler(c);
            if (reply.status == null && !nullStatus)
            {
                reply.status = Ok();
            }
            FillRequired(reply, 0);
            return (JsonType, Serialize(reply));
        });
    }

    /// <summary>Maps an endpoint that replies with any JSON object (the rewards API).</summary>
    private static void Plain(WebApplication app, BackendState s, string method, string path, Func<Call, object> handler)
    {
        Route(app, s, method, path, c => (JsonType, Serialize(handler(c))));
    }

    internal static string Serialize(object value) => JsonConvert.SerializeObject(value, JsonSettings);

    internal static APIError Ok() => new APIError { IsError = false, Type = ErrorType.None, Message = "" };

    internal static APIError Err(string message, ErrorType type = ErrorType.GeneralUserFacingError) => new APIError { IsError = true, Type = type, Message = message };

    /// <summary>An error reply of type T (its required members are filled before it is written).</summary>
    internal static T Fail<T>(string message, ErrorType type = ErrorType.GeneralUserFacingError) where T : APIResponse, new() => new T { status = Err(message, type) };

    /// <summary>
    /// Gives every null [JsonRequired] / Required.Always member an empty value ("" or a new object),
    /// also inside nested objects, because Newtonsoft refuses to write (and the app to read) a
    /// required member that is null.
    /// </summary>
    private static void FillRequired(object target, int depth)
    {
        if (target == null || depth > 4)
        {
            return;
        }
        foreach (var member in target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
        {
            var field = member as FieldInfo;
            var property = member as PropertyInfo;
            if ((field == null && (property == null || !property.CanWrite)) || member.GetCustomAttribute<JsonIgnoreAttribute>() != null)
            {
                continue;
            }
            bool required = member.IsDefined(typeof(JsonRequiredAttribute)) || member.GetCustomAttribute<JsonPropertyAttribute>()?.Required == Required.Always;
            Type type = field?.FieldType ?? property.PropertyType;
            object value = field != null ? field.GetValue(target) : property.GetValue(target);
            if (value == null && required)
            {
                Type inner = Nullable.GetUnderlyingType(type);
                value = type == typeof(string) ? "" : inner != null ? Activator.CreateInstance(inner)
                    : type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : null;
                if (field != null)
                {
                    field.SetValue(target, value);
                }
                else
                {
                    property.SetValue(target, value);
                }
            }
            if (type != typeof(string) && !type.IsValueType && !(value is System.Collections.IEnumerable))
            {
                FillRequired(value, depth + 1);
            }
        }
    }

    private static JObject ParseJson(string text)
    {
        if (string.IsNullOrWhiteSpace(text) || !text.TrimStart().StartsWith('{'))
        {
            return new JObject();
        }
        try
        {
            return JsonConvert.DeserializeObject<JObject>(text, BodySettings) ?? new JObject();
        }
        catch (JsonException)
        {
            return new JObject();
        }
    }

    /// <summary>Serializes with XmlSerializer: no declaration, no namespaces.</summary>
    internal static string ToXml(object value)
    {
        var names = new XmlSerializerNamespaces();
        names.Add("", "");
        using var writer = new StringWriter();
        using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
        {
            new XmlSerializer(value.GetType()).Serialize(xml, value, names);
        }
        return writer.ToString();
    }

    /// <summary>Parses an XML body after dropping its declaration (the app's says utf-16 over UTF-8 bytes).</summary>
    internal static T FromXml<T>(string text) where T : class
    {
        try
        {
            string body = Regex.Replace(text ?? "", @"^\s*<\?xml[^>]*\?>", "");
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(body));
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }
}

/// <summary>Case-insensitive readers for request bodies.</summary>
internal static class JsonBody
{
    public static JToken Get(this JObject o, string key)
    {
        var token = o?.GetValue(key, StringComparison.OrdinalIgnoreCase);
        return token == null || token.Type == JTokenType.Null ? null : token;
    }

    public static string Str(this JObject o, string key) => o.Get(key) is JValue v ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : null;

    public static double? Num(this JObject o, string key) => double.TryParse(o.Str(key), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : null;

    public static int? Int(this JObject o, string key) => o.Num(key) is double d ? (int)Math.Round(d) : null;

    public static bool? Bool(this JObject o, string key) => bool.TryParse(o.Str(key), out bool b) ? b : null;

    public static JObject Obj(this JObject o, string key) => o.Get(key) as JObject;

    public static IEnumerable<JObject> Objects(this JObject o, string key) => (o.Get(key) as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();

    /// <summary>An ISO date as written; an offset is dropped, keeping the clock time the client meant.</summary>
    public static DateTime? Date(this JObject o, string key)
    {
        return DateTimeOffset.TryParse(o.Str(key), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d) ? d.DateTime : null;
    }
}

/// <summary>
/// Writes <see cref="ErrorType"/> by name only for the names the app's code references, else as
/// its integer value (the app's enum may not have the other names).
/// </summary>
internal sealed class ErrorTypeConverter : JsonConverter<ErrorType>
{
    private static readonly HashSet<string> AppNames = new()
    {
        "None", "Success", "System", "TimeOut", "DefaultFailure", "ErrorCaught", "PasswordIncorrect", "ServiceDown",
        "ConnectionFailed", "GeneralUserFacingError", "NullAPIResponse", "WebServiceResponseParse", "NoUserFound",
        "InvalidRequestModel", "InvalidQuickKey", "RegistrationKeyAlreadyUsed",
        "LoginIncorrectTempPasswordOrEmail", "RequestTimeOut", "RequestTimedOut", "CouldNotMakeWebRequest",
        "NoInternetNetwork", "NoInternetConnection", "Unknown"
    };

    public override bool CanRead => false;

    public override void WriteJson(JsonWriter writer, ErrorType value, JsonSerializer serializer)
    {
        string name = value == ErrorType.None ? "None" : Enum.GetName(value);
        if (name != null && AppNames.Contains(name))
        {
            writer.WriteValue(name);
        }
        else
        {
            writer.WriteValue((int)value);
        }
    }

    public override ErrorType ReadJson(JsonReader reader, Type objectType, ErrorType existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }
}
