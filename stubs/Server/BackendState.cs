// Stand-in for the backend's storage: everything the stand-in server knows, kept in memory and guarded by one
// lock (a partial class: an area keeps its own data in its own part). The Add/Require/Approve methods set up what the real backend's administrators and web pages would
// (customers, rooms with join codes and instant links, roles, MFA policies, device approvals).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public class Account
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string Email;
        public string PasswordSalt;
        public string PasswordHash;
        public string ScreenName;
        public string FirstName;
        public string LastName;
        public string Position;
        public string Picture;
        public byte[] PictureBytes;
        public bool Guest;
        public Dictionary<string, string> Metadata = new Dictionary<string, string>();
        public string MfaMethod;
        public bool MfaSetupRequired;
        public string PendingMfaCode;
        public HashSet<string> Roles = new HashSet<string>();
    }

    public class Role
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string Name;
        public string Description;
        public string[] Applications = Array.Empty<string>();
        public string[] Policies = Array.Empty<string>();
        public int? Level;
        public bool Enabled = true;
    }

    public class ApiKey
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string Key;
        public string SecretHash;
        public string UserId;
        public string Name;
        public DateTime CreatedAt;
        public DateTime UpdatedAt;
        public DateTime LastUsed;
    }

    public partial class BackendState
    {
        public readonly object Lock = new object();

        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, (string userId, DateTime expires)> Sessions = new Dictionary<string, (string, DateTime)>();
        public readonly Dictionary<string, (string userCode, DateTime expires, string approvedUserId)> DeviceCodes = new Dictionary<string, (string, DateTime, string)>();
        public readonly Dictionary<string, string> SsoTokens = new Dictionary<string, string>();
        public readonly Dictionary<string, string> CustomerSsoUrls = new Dictionary<string, string>();
        public readonly Dictionary<string, string> RoomNames = new Dictionary<string, string>();
        public readonly Dictionary<string, string> JoinCodeRooms = new Dictionary<string, string>();
        public readonly Dictionary<string, (string id, string roomId)> InstantLinks = new Dictionary<string, (string, string)>();
        public readonly Dictionary<string, (string screenName, DateTime expires)> GuestRegistrations = new Dictionary<string, (string, DateTime)>();
        public readonly List<Role> Roles = new List<Role>();
        public readonly Dictionary<string, ApiKey> ApiKeys = new Dictionary<string, ApiKey>();

        public Account FindByEmail(string email) =>
            email == null ? null : Accounts.Values.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));

        public static string NewSecret(int bytes = 24) =>
            Convert.ToBase64String(RandomNumberGenerator.GetBytes(bytes)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        public static string Hash(string salt, string secret) =>
            Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + ":" + secret)));

        public void SetPassword(Account account, string password)
        {
            account.PasswordSalt = NewSecret(12);
            account.PasswordHash = Hash(account.PasswordSalt, password);
        }

        public bool PasswordMatches(Account account, string password) =>
            password != null && account.PasswordHash != null && account.PasswordHash == Hash(account.PasswordSalt, password);

        public string IssueToken(string userId, TimeSpan lifetime)
        {
            string token = NewSecret();
            Sessions[token] = (userId, DateTime.UtcNow + lifetime);
            return token;
        }

        /// <summary>
        /// The account whose unexpired bearer token the request carries, or null.
        /// </summary>
        public Account Caller(HttpContext ctx)
        {
            string header = ctx.Request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer "))
                return null;
            lock (Lock)
            {
                if (!Sessions.TryGetValue(header.Substring(7), out var session) || session.expires < DateTime.UtcNow)
                    return null;
                return Accounts.GetValueOrDefault(session.userId);
            }
        }

        public void RequireMfa(string email, string method)
        {
            lock (Lock) FindByEmail(email).MfaMethod = method;
        }

        public void RequireMfaSetup(string email)
        {
            lock (Lock) FindByEmail(email).MfaSetupRequired = true;
        }

        /// <summary>
        /// The code last sent to the account's MFA channel.
        /// </summary>
        public string SentMfaCode(string email)
        {
            lock (Lock) return FindByEmail(email).PendingMfaCode;
        }

        public void ApproveDeviceCode(string userCode, string email)
        {
            lock (Lock)
            {
                var entry = DeviceCodes.First(d => d.Value.userCode == userCode);
                DeviceCodes[entry.Key] = (entry.Value.userCode, entry.Value.expires, FindByEmail(email).Id);
            }
        }

        public void AddCustomer(string domain, string ssoUrl)
        {
            lock (Lock) CustomerSsoUrls[domain] = ssoUrl;
        }

        public string AddRoom(string name)
        {
            string id = Guid.NewGuid().ToString("D");
            lock (Lock) RoomNames[id] = name;
            return id;
        }

        public void AddJoinCode(string code, string roomId)
        {
            lock (Lock) JoinCodeRooms[code] = roomId;
        }

        public string AddInstantLink(string name, string roomId)
        {
            string id = Guid.NewGuid().ToString("D");
            lock (Lock) InstantLinks[name] = (id, roomId);
            return id;
        }

        public void AddRole(Role role)
        {
            lock (Lock) Roles.Add(role);
        }
    }
}
