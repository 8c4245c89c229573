// Stand-in for the backend's account endpoints: sign-up, the logins (password with MFA, API key, device code,
// SSO token, guest by join code or instant link), profiles and pictures, user metadata, the user directory,
// the caller's roles and personal API keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public class AccountsArea : IBackendArea
    {
        static readonly TimeSpan SessionLifetime = TimeSpan.FromHours(12);
        static readonly TimeSpan GuestLifetime = TimeSpan.FromHours(4);

        record SignupBody(string email, string password, string screenName, string firstName, string lastName, string position);
        record LoginBody(string method, string email, string password, string mfaToken, string accessKey, string accessToken, int? tokenTtl);
        record SsoLoginBody(string method, string email, string token);
        record GuestLoginBody(string email, string screenName, string ssoToken);
        record GuestRegistrationBody(DateTime expires, string screenName);
        record DeviceCodeBody(string source, string customActivatedMessage, int? ttl);
        record ProfileBody(string email, string screenName, string firstName, string lastName, string position);
        record PasswordBody(string currentPassword, string newPassword);
        record MetadataBody(Dictionary<string, string> userMetadata);
        record KeysBody(string[] keys);
        record ApiKeyBody(string name);


        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapPost("/signup", async (HttpContext ctx) =>
            {
                var b = await Body<SignupBody>(ctx);
                if (string.IsNullOrWhiteSpace(b?.email) || string.IsNullOrEmpty(b.password))
                    return Error(400, "ValidationError", "E-mail and password are required.");
                lock (s.Lock)
                {
                    if (s.FindByEmail(b.email) != null)
                        return Error(409, "EmailTaken", $"An account for {b.email} exists already.");
                    var a = new Account { Email = b.email, ScreenName = b.screenName, FirstName = b.firstName, LastName = b.lastName, Position = b.position };
                    s.SetPassword(a, b.password);
                    s.Accounts[a.Id] = a;
                    return Results.Json(new { _id = a.Id });
                }
            });

            api.MapPost("/login", async (HttpContext ctx) =>
            {
                var b = await Body<LoginBody>(ctx);
                if (b == null)
                    return Error(400, "ValidationError", "A login request is required.");
                lock (s.Lock)
                {
                    return b.method switch
                    {
                        null or "password" => PasswordLogin(s, b, ctx),
                        "api-key" => ApiKeyLogin(s, b, ctx),
                        "device-code" => DeviceCodeLogin(s, b, ctx),
                        _ => Error(400, "ValidationError", $"Unknown login method '{b.method}'.")
                    };
                }
            });

            api.MapPost("/auth/device/code", async (HttpContext ctx) =>
            {
                var b = await Body<DeviceCodeBody>(ctx);
                string deviceCode = BackendState.NewSecret();
                string userCode = string.Concat(Enumerable.Range(0, 8).Select(i => (char)('A' + RandomNumberGenerator.GetInt32(26))));
                var expires = DateTime.UtcNow.AddSeconds(b?.ttl ?? 900);
                lock (s.Lock)
                    s.DeviceCodes[deviceCode] = (userCode, expires, null);
                string verificationUrl = $"{ctx.Request.Scheme}://{ctx.Request.Host}/{ApiPath}/auth/device?userCode={userCode}";
                return Results.Json(new { deviceCode, expires, userCode, verificationUrl });
            });

            api.MapGet("/sso/saml2", (HttpContext ctx) =>
            {
                string domain = ctx.Request.Query["customerDomain"], client = ctx.Request.Query["client"], roomId = ctx.Request.Query["roomId"];
                lock (s.Lock)
                {
                    if (domain == null || !s.CustomerSsoUrls.TryGetValue(domain, out var ssoUrl))
                        return Error(404, "CustomerNotFound", $"No SAML sign-in is set up for '{domain}'.");
                    return Results.Text(ssoUrl + "?client=" + Uri.EscapeDataString(client ?? "") + (roomId != null ? "&roomId=" + Uri.EscapeDataString(roomId) : ""));
                }
            });

            api.MapPost("/sso/token", (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                string ssoToken = BackendState.NewSecret();
                lock (s.Lock)
                    s.SsoTokens[ssoToken] = a.Id;
                return Results.Json(new { token = ssoToken, domain = Domain(ctx) });
            });

            api.MapPost("/sso/{token}", (HttpContext ctx, string token) =>
            {
                lock (s.Lock)
                    return s.SsoTokens.Remove(token, out var userId) ? Token(s, userId, SessionLifetime, ctx) : Error(401, "InvalidSsoToken", "The SSO token is unknown or used.");
            });

            api.MapPost("/token-login", async (HttpContext ctx) =>
            {
                var b = await Body<SsoLoginBody>(ctx);
                lock (s.Lock)
                {
                    if (b?.token == null || !s.SsoTokens.TryGetValue(b.token, out var userId))
                        return Error(401, "InvalidSsoToken", "The SSO token is unknown or used.");
                    if (b.email != null && !string.Equals(s.Accounts[userId].Email, b.email, StringComparison.OrdinalIgnoreCase))
                        return Error(401, "InvalidSsoToken", "The SSO token belongs to another account.");
                    s.SsoTokens.Remove(b.token);
                    return Token(s, userId, SessionLifetime, ctx);
                }
            });

            api.MapPost("/join-codes/{joinCode}/join", async (HttpContext ctx, string joinCode) =>
            {
                var b = await Body<GuestLoginBody>(ctx);
                lock (s.Lock)
                    return s.JoinCodeRooms.TryGetValue(joinCode, out var roomId)
                        ? GuestJoin(s, roomId, b, ctx)
                        : Error(404, "JoinCodeNotFound", $"No room has the join code '{joinCode}'.");
            });

            api.MapGet("/instant-links/{name}", (string name) =>
            {
                lock (s.Lock)
                    return s.InstantLinks.TryGetValue(name, out var link)
                        ? Results.Json(new { id = link.id, room = new { id = link.roomId, name = s.RoomNames[link.roomId] } })
                        : Error(404, "InstantLinkNotFound", $"No instant link is named '{name}'.");
            });

            api.MapPost("/instant-links/{name}/join", async (HttpContext ctx, string name) =>
            {
                var b = await Body<GuestLoginBody>(ctx);
                lock (s.Lock)
                    return s.InstantLinks.TryGetValue(name, out var link)
                        ? GuestJoin(s, link.roomId, b, ctx)
                        : Error(404, "InstantLinkNotFound", $"No instant link is named '{name}'.");
            });

            api.MapPost("/registration/guest", async (HttpContext ctx) =>
            {
                var b = await Body<GuestRegistrationBody>(ctx);
                if (string.IsNullOrWhiteSpace(b?.screenName))
                    return Error(400, "ValidationError", "A screen name is required.");
                if (b.expires.ToUniversalTime() <= DateTime.UtcNow)
                    return Error(400, "ValidationError", "The registration must expire in the future.");
                string token = BackendState.NewSecret();
                lock (s.Lock)
                    s.GuestRegistrations[token] = (b.screenName, b.expires.ToUniversalTime());
                return Results.Json(new { expires = b.expires, token });
            });

            api.MapGet("/profile", (HttpContext ctx) => s.Caller(ctx) is Account a ? Results.Json(Profile(a)) : Unauthorized);

            api.MapGet("/profile/{id}", (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.Accounts.TryGetValue(id, out var a) ? Results.Json(Profile(a)) : Error(404, "UserNotFound", $"No user has the id '{id}'.");
            });

            api.MapPut("/profile", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var b = await Body<ProfileBody>(ctx);
                lock (s.Lock)
                {
                    if (b?.email != null && s.FindByEmail(b.email) is Account other && other != a)
                        return Error(409, "EmailTaken", $"An account for {b.email} exists already.");
                    a.Email = b?.email ?? a.Email;
                    a.ScreenName = b?.screenName ?? a.ScreenName;
                    a.FirstName = b?.firstName ?? a.FirstName;
                    a.LastName = b?.lastName ?? a.LastName;
                    a.Position = b?.position ?? a.Position;
                    return Results.Json(Profile(a));
                }
            });

            api.MapPost("/profile/picture", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var bytes = new MemoryStream();
                await ctx.Request.Body.CopyToAsync(bytes);
                string fileName = ctx.Request.Query["filename"];
                if (bytes.Length == 0 || string.IsNullOrEmpty(fileName))
                    return Error(400, "ValidationError", "A file name and picture data are required.");
                lock (s.Lock)
                {
                    a.Picture = fileName;
                    a.PictureBytes = bytes.ToArray();
                }
                return Results.Json(Profile(a));
            });

            api.MapPut("/profile/password", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var b = await Body<PasswordBody>(ctx);
                lock (s.Lock)
                {
                    if (!s.PasswordMatches(a, b?.currentPassword))
                        return Error(403, "WrongPassword", "The current password is wrong.");
                    if (string.IsNullOrEmpty(b.newPassword))
                        return Error(400, "ValidationError", "A new password is required.");
                    s.SetPassword(a, b.newPassword);
                    return Results.NoContent();
                }
            });

            api.MapPut("/user/metadata", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var b = await Body<MetadataBody>(ctx);
                lock (s.Lock)
                    foreach (var kv in b?.userMetadata ?? new Dictionary<string, string>())
                        a.Metadata[kv.Key] = kv.Value;
                return Results.NoContent();
            });

            api.MapDelete("/user/metadata", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var b = await Body<KeysBody>(ctx);
                lock (s.Lock)
                    foreach (var key in b?.keys ?? Array.Empty<string>())
                        a.Metadata.Remove(key);
                return Results.NoContent();
            });

            api.MapGet("/users", (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var q = ctx.Request.Query;
                int page = int.TryParse(q["page"], out var p) && p > 0 ? p : 1;
                int limit = int.TryParse(q["limit"], out var l) && l > 0 ? l : 10;
                Func<Account, string> key = (string)q["sortBy"] switch
                {
                    null or "email" => a => a.Email,
                    "screenName" => a => a.ScreenName,
                    "firstName" => a => a.FirstName,
                    "lastName" => a => a.LastName,
                    _ => null
                };
                if (key == null)
                    return Error(400, "ValidationError", $"Users cannot be sorted by '{q["sortBy"]}'.");
                lock (s.Lock)
                {
                    var users = s.Accounts.Values.Where(a => !a.Guest);
                    users = q["sortOrder"] == "desc" ? users.OrderByDescending(key, StringComparer.OrdinalIgnoreCase) : users.OrderBy(key, StringComparer.OrdinalIgnoreCase);
                    var all = users.ToList();
                    var docs = all.Skip((page - 1) * limit).Take(limit).Select(Profile).ToArray();
                    return Results.Json(new { docs, total = all.Count, limit, page, pages = (all.Count + limit - 1) / limit });
                }
            });

            api.MapGet("/roles", (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    var roles = s.Roles.Where(r => a.Roles.Contains(r.Id)).Select(r => new { id = r.Id, name = r.Name, description = r.Description, applications = r.Applications, policies = r.Policies, level = r.Level, enabled = r.Enabled }).ToArray();
                    return Results.Json(new { roles, total = roles.Length, page = 1, pages = 1 });
                }
            });

            api.MapPost("/api-keys/personal", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var b = await Body<ApiKeyBody>(ctx);
                if (string.IsNullOrWhiteSpace(b?.name))
                    return Error(400, "ValidationError", "An API key needs a name.");
                string secret = BackendState.NewSecret();
                var key = new ApiKey { Key = BackendState.NewSecret(9), UserId = a.Id, Name = b.name, CreatedAt = DateTime.UtcNow, UpdatedAt = DateTime.UtcNow };
                key.SecretHash = BackendState.Hash(key.Key, secret);
                lock (s.Lock)
                    s.ApiKeys[key.Key] = key;
                return Results.Json(new
                {
                    id = key.Id, createdAt = key.CreatedAt, enabled = true, key = key.Key, lastUsed = key.LastUsed, name = key.Name,
                    roles = Array.Empty<string>(), updatedAt = key.UpdatedAt, user = a.Id, version = 1, secret
                });
            });
        }

        static IResult PasswordLogin(BackendState s, LoginBody b, HttpContext ctx)
        {
            var a = s.FindByEmail(b.email);
            if (a == null || a.Guest || !s.PasswordMatches(a, b.password))
                return Error(401, "InvalidCredentials", "The e-mail or the password is wrong.");
            if (a.MfaSetupRequired)
                return Error(403, "MfaSetupRequired", "Multi-factor authentication must be set up before signing in.", "Set up an authenticator app in the web portal.");
            if (a.MfaMethod != null)
            {
                if (string.IsNullOrEmpty(b.mfaToken) || a.PendingMfaCode == null)
                {
                    a.PendingMfaCode = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                    return Error(401, "TokenRequired", "An MFA token is required.", a.MfaMethod);
                }
                if (b.mfaToken != a.PendingMfaCode)
                    return Error(401, "InvalidToken", "The MFA token is wrong.");
                a.PendingMfaCode = null;
            }
            return Token(s, a.Id, SessionLifetime, ctx);
        }

        static IResult ApiKeyLogin(BackendState s, LoginBody b, HttpContext ctx)
        {
            if (b.accessKey == null || !s.ApiKeys.TryGetValue(b.accessKey, out var key) || key.SecretHash != BackendState.Hash(key.Key, b.accessToken ?? ""))
                return Error(401, "InvalidApiKey", "The API key or its secret is wrong.");
            key.LastUsed = DateTime.UtcNow;
            return Token(s, key.UserId, b.tokenTtl.HasValue ? TimeSpan.FromSeconds(b.tokenTtl.Value) : SessionLifetime, ctx);
        }

        static IResult DeviceCodeLogin(BackendState s, LoginBody b, HttpContext ctx)
        {
            if (b.accessToken == null || !s.DeviceCodes.TryGetValue(b.accessToken, out var code) || code.userCode != b.accessKey)
                return Error(401, "InvalidDeviceCode", "The device code is unknown.");
            if (code.expires < DateTime.UtcNow)
            {
                s.DeviceCodes.Remove(b.accessToken);
                return Error(401, "DeviceCodeExpired", "The device code has expired.");
            }
            if (code.approvedUserId == null)
                return Error(401, "AuthorizationPending", "Authorization not authorized yet: the user has not approved the code.");
            s.DeviceCodes.Remove(b.accessToken);
            return Token(s, code.approvedUserId, SessionLifetime, ctx);
        }

        static IResult GuestJoin(BackendState s, string roomId, GuestLoginBody b, HttpContext ctx)
        {
            string screenName = b?.screenName;
            if (b?.ssoToken != null)
            {
                if (!s.GuestRegistrations.TryGetValue(b.ssoToken, out var registration) || registration.expires < DateTime.UtcNow)
                    return Error(401, "InvalidRegistration", "The guest registration is unknown or expired.");
                screenName ??= registration.screenName;
            }
            if (string.IsNullOrWhiteSpace(screenName))
                return Error(400, "ValidationError", "A guest needs a screen name.");
            var guest = new Account { Guest = true, Email = b.email, ScreenName = screenName };
            s.Accounts[guest.Id] = guest;
            string token = s.IssueToken(guest.Id, GuestLifetime);
            s.TokenRooms[token] = roomId;
            return Results.Json(new
            {
                room = new { id = roomId, name = s.RoomNames[roomId] }, id = Guid.NewGuid().ToString("D"), domain = Domain(ctx), token,
                expiresAt = s.Sessions[token].expires, userId = guest.Id
            });
        }

        static IResult Token(BackendState s, string userId, TimeSpan lifetime, HttpContext ctx) =>
            Results.Json(new { token = s.IssueToken(userId, lifetime), domain = Domain(ctx) });

        static string Domain(HttpContext ctx) => ctx.Request.Headers.TryGetValue("X-Customer-Domain", out var d) ? d.ToString() : null;

        static object Profile(Account a) => new
        {
            id = a.Id, email = a.Email, screenName = a.ScreenName, firstName = a.FirstName, lastName = a.LastName, position = a.Position,
            picture = a.Picture, userMetadata = new Dictionary<string, string>(a.Metadata)
        };

        static async Task<T> Body<T>(HttpContext ctx) where T : class
        {
            try
            {
                return await ctx.Request.ReadFromJsonAsync<T>();
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException)
            {
                return null;
            }
        }
    }
}
