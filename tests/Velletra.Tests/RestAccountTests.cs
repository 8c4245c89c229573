/*
 * Integration tests for the REST account client, run against a real backend server that
 * `BackendFixture` starts in-process once for the whole test class. The fixture's `BackendState`
 * is shared by every test, so tests make unique emails from GUIDs and seed or inspect data
 * directly through `State`, taking `State.Lock` when they touch its collections. The helpers
 * `Anonymous`, `SignedIn` and `WithToken` build clients whose endpoint object carries the
 * subdomain and the bearer token, and tests change that endpoint after the client is built. The
 * later tests swap the live transport for `CannedNetwork`, which returns a fixed status and body,
 * to check error parsing without a server. The last tests check JSON serialization of math and
 * live types, and query-string building under a comma-decimal culture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Server;
using Velletra.Base.Math;
using Velletra.Base.ProcessSys;
using Velletra.Comm.Comm.LiveTypes;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Xunit;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Tests
{
    /// <summary>
    /// Owns the backend server for one test class: xUnit awaits `InitializeAsync` before the first
    /// test and `DisposeAsync` after the last one.
    /// </summary>
    public sealed class BackendFixture : IAsyncLifetime
    {
        /// <summary>
        /// Tests read and change this same instance to seed accounts, rooms, roles and codes behind
        /// the server's back, so data left by one test is visible to the others.
        /// </summary>
        public BackendState State = new BackendState();
        public string Address;
        WebApplication app;

        /// <summary>
        /// Port 0 asks the OS for a free port; `StartAsync` hands back the address actually bound,
        /// and every client in this class is built from it.
        /// </summary>
        public async Task InitializeAsync() => (app, Address) = await BackendServer.StartAsync("http://127.0.0.1:0", State);
        /// <summary>
        /// `IAsyncLifetime` wants a `Task`, so the `ValueTask` from `WebApplication.DisposeAsync`
        /// is converted.
        /// </summary>
        public Task DisposeAsync() => app.DisposeAsync().AsTask();
    }

    /// <summary>
    /// `IClassFixture` gives every test in this class the same `BackendFixture`, so all of them
    /// talk to one server and one `BackendState`.
    /// </summary>
    public class RestAccountTests : IClassFixture<BackendFixture>
    {
        readonly BackendFixture backend;

        public RestAccountTests(BackendFixture backend) => this.backend = backend;

        /// <summary>
        /// Returns the endpoint as well as the client so callers can set `AuthorizationToken` or
        /// `CustomerSubDomain` later; the tests rely on the client picking up those later changes.
        /// </summary>
        RestUserCommunication Anonymous(out RestApiEndpoint endpoint)
        {
            endpoint = new RestApiEndpoint(backend.Address);
            return new RestUserCommunication(endpoint);
        }

        /// <summary>
        /// Signs up a new account and logs it in, returning a client whose endpoint already holds
        /// the login token. The "N" GUID format gives 32 hex digits without hyphens, so each call
        /// gets a fresh address and never hits the 409 duplicate-signup check. The default password
        /// and the profile values are the ones later tests log in with or assert on.
        /// </summary>
        async Task<(RestUserCommunication client, string email)> SignedIn(string password = "pw-1")
        {
            var client = Anonymous(out var endpoint);
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            await client.PostLocalAccountSignupAsync(new SignupRequest { email = email, password = password, screenName = "Ann", firstName = "Ann", lastName = "Lee", position = "QA" });
            // The token goes onto the same endpoint the returned client uses, which is what makes
            // that client authenticated.
            endpoint.AuthorizationToken = (await client.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = password })).token;
            return (client, email);
        }

        /// <summary>
        /// A client that knows nothing but the token; resolving a profile through it shows the
        /// token alone identifies the user.
        /// </summary>
        RestUserCommunication WithToken(string token)
        {
            var client = Anonymous(out var endpoint);
            endpoint.AuthorizationToken = token;
            return client;
        }

        [Fact]
        public async Task SignupThenLoginGivesTokenAndWrongPasswordOrTakenEmailRaiseErrorInfo()
        {
            var client = Anonymous(out var endpoint);
            // Set before login; the server is expected to echo this subdomain back as
            // `token.domain`.
            endpoint.CustomerSubDomain = "acme";
            var signup = new SignupRequest { email = "kim@example.com", password = "secret" };
            string id = (await client.PostLocalAccountSignupAsync(signup))._id;

            var token = await client.PostLocalAccountLoginAsync(new LoginRequest { email = "kim@example.com", password = "secret", mfaToken = "" });
            Assert.Equal("acme", token.domain);
            // The profile fetched with the fresh token must carry the id that signup returned.
            Assert.Equal(id, (await WithToken(token.token).GetUserProfileAsync()).id);

            // Failed logins surface as a thrown `ErrorInfo`, not as a null token; a wrong password
            // gives 401 with code "InvalidCredentials".
            var wrong = await Assert.ThrowsAsync<ErrorInfo>(() => client.PostLocalAccountLoginAsync(new LoginRequest { email = "kim@example.com", password = "nope" }));
            Assert.Equal((401, "InvalidCredentials"), (wrong.status, wrong.code));
            // Reusing the same signup request hits the taken-email rule and gives 409.
            var taken = await Assert.ThrowsAsync<ErrorInfo>(() => client.PostLocalAccountSignupAsync(signup));
            Assert.Equal(409, taken.status);
        }

        /// <summary>
        /// Runs once per MFA method; `hint` is the text the client's exception message must end
        /// with for that method.
        /// </summary>
        [Theory]
        [InlineData("email", "A code has been sent to your email.")]
        [InlineData("one-time password app", "Enter the code from your one-time password app")]
        public async Task MfaAccountAsksForTheTokenThenAcceptsIt(string method, string hint)
        {
            var (_, email) = await SignedIn();
            // MFA is switched on only after `SignedIn`, so the helper's own login still goes
            // through without a code.
            backend.State.RequireMfa(email, method);
            var client = Anonymous(out _);

            // The first login without a code fails with the MFA exception. It carries the method
            // and wraps the server's 401 `ErrorInfo` as its `InnerException`.
            var required = await Assert.ThrowsAsync<VelletraAuthMfaTokenRequiredException>(() => client.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = "pw-1" }));
            Assert.EndsWith(hint, required.Message);
            Assert.Equal(method, required.MfaMethod);
            Assert.Equal(401, ((ErrorInfo)required.InnerException).status);

            // The code is read from the backend after the refused attempt that asked for it;
            // sending it with the same credentials completes the login.
            var token = await client.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = "pw-1", mfaToken = backend.State.SentMfaCode(email) });
            Assert.Equal(email, (await WithToken(token.token).GetUserProfileAsync()).email);
        }

        [Fact]
        public async Task MfaSetupRequiredRaisesItsException()
        {
            var (_, email) = await SignedIn();
            backend.State.RequireMfaSetup(email);
            // The setup-required case has its own exception type, and `ExtraInfo` carries the
            // server's instruction text unchanged.
            var e = await Assert.ThrowsAsync<VelletraAuthMfaSetupRequiredException>(() => Anonymous(out _).PostLocalAccountLoginAsync(new LoginRequest { email = email, password = "pw-1" }));
            Assert.Equal("Set up an authenticator app in the web portal.", e.ExtraInfo);
        }

        [Fact]
        public async Task PersonalApiKeyLogsInAsItsOwner()
        {
            var (client, email) = await SignedIn();
            // The created key's `key` and `secret` are what the API-key login takes as `accessKey`
            // and `accessToken`.
            var key = await client.PostCreateApiKey(new CreateApiKeyRequest { name = "ci" });
            Assert.Equal(("ci", true), (key.name, key.enabled));

            var token = await Anonymous(out _).PostApiKeyLoginAsync(new ApiKeyLoginRequest { accessKey = key.key, accessToken = key.secret, tokenTtl = 60 });
            Assert.Equal(email, (await WithToken(token.token).GetUserProfileAsync()).email);
            // A wrong secret with a valid key is refused with 401.
            var wrong = await Assert.ThrowsAsync<ErrorInfo>(() => Anonymous(out _).PostApiKeyLoginAsync(new ApiKeyLoginRequest { accessKey = key.key, accessToken = "x" }));
            Assert.Equal(401, wrong.status);
        }

        [Fact]
        public async Task DeviceCodeLoginWaitsForApproval()
        {
            var (_, email) = await SignedIn();
            var device = Anonymous(out _);
            // Starts the device flow for an anonymous client. `deviceCode` and `userCode` are both
            // needed to poll, and the user approves by `userCode`.
            var code = await device.PostRequestDeviceCode(new RequestAuthDeviceCode { source = "Velletra Connect", ttl = 60 });

            // Before approval, polling is refused with 401 and a message containing "Authorization
            // not authorized".
            var pending = await Assert.ThrowsAsync<ErrorInfo>(() => device.PostDeviceCodeLoginAsync(code.deviceCode, code.userCode, 5000));
            Assert.True(pending.status == 401 && pending.message.Contains("Authorization not authorized"));

            // Approval ties the user code to the signed-in account, so the same poll call then
            // returns a token for that account.
            backend.State.ApproveDeviceCode(code.userCode, email);
            var token = await device.PostDeviceCodeLoginAsync(code.deviceCode, code.userCode, 5000);
            Assert.Equal(email, (await WithToken(token.token).GetUserProfileAsync()).email);
        }

        [Fact]
        public async Task SsoUrlAndSsoTokenLogins()
        {
            // The identity-provider URL points back at the test server; only the string is
            // compared, and no request is made to it.
            string idp = backend.Address + "/idp/saml";
            backend.State.AddCustomer("acme", idp);
            var anonymous = Anonymous(out _);
            // The client is expected to append `client=native` and the room id as query parameters
            // to the customer's IdP URL.
            Assert.Equal(idp + "?client=native&roomId=r1", await anonymous.GetSsoUrlAsync("acme", "r1"));
            // A subdomain with no registered customer gives 404.
            Assert.Equal(404, (await Assert.ThrowsAsync<ErrorInfo>(() => anonymous.GetSsoUrlAsync("nobody"))).status);

            var (client, email) = await SignedIn();
            var sso = await client.PostCreateSsoToken();
            var token = await anonymous.PostSsoTokenAccountLoginAsync(sso.token);
            Assert.Equal(email, (await WithToken(token.token).GetUserProfileAsync()).email);
            // Logging in a second time with the same SSO token is refused with 401, so each token
            // works for one login only.
            Assert.Equal(401, (await Assert.ThrowsAsync<ErrorInfo>(() => anonymous.PostSsoTokenAccountLoginAsync(sso.token))).status);

            var second = await client.PostCreateSsoToken();
            // The first SSO token was used up above, so the generic SSO login with method
            // "sso-token" needs a freshly created one.
            var viaTokenLogin = await anonymous.PostSsoAccountLoginAsync(new SsoLoginRequest { method = "sso-token", email = email, token = second.token });
            Assert.Equal(email, (await WithToken(viaTokenLogin.token).GetUserProfileAsync()).email);
        }

        [Fact]
        public async Task GuestsJoinByCodeRegistrationAndInstantLink()
        {
            // Room, join code and instant link are seeded straight into the backend; `linkId` and
            // `roomId` are the ids the server is expected to report back.
            string roomId = backend.State.AddRoom("Lobby");
            backend.State.AddJoinCode("JOIN42", roomId);
            string linkId = backend.State.AddInstantLink("demo", roomId);
            var client = Anonymous(out _);

            // A guest login by join code returns the room it joins and an expiry later than now.
            // The screen name given here becomes the guest's profile name.
            var guest = await client.PostGuestAccountLoginAsync("JOIN42", new GuestLoginRequest { screenName = "Visitor" });
            Assert.Equal((roomId, "Lobby"), (guest.room.id, guest.room.name));
            Assert.True(guest.expiresAt > DateTime.UtcNow);
            Assert.Equal("Visitor", (await WithToken(guest.token).GetUserProfileAsync()).screenName);
            // An unknown join code gives 404.
            Assert.Equal(404, (await Assert.ThrowsAsync<ErrorInfo>(() => client.PostGuestAccountLoginAsync("NOPE", new GuestLoginRequest { screenName = "x" }))).status);

            // The registration token goes into `ssoToken` in place of a screen name, and the guest
            // profile then takes its name from the registration.
            var registration = await client.PostGuestRegistrationAsync(new GuestRegistrationRequest { expires = DateTime.UtcNow.AddHours(1), screenName = "Registered" });
            var registered = await client.PostGuestAccountLoginAsync("JOIN42", new GuestLoginRequest { ssoToken = registration.token });
            Assert.Equal("Registered", (await WithToken(registered.token).GetUserProfileAsync()).screenName);

            // Link info is looked up by the link's name, "demo", not by its id, and reports the
            // room behind it.
            var link = await client.GetInstantLinkInfo("demo");
            Assert.Equal((linkId, "Lobby"), (link.id, link.room.name));
            var viaLink = await client.PostInstantLinkLoginAsync("demo", new GuestLoginRequest { screenName = "Linked" });
            Assert.Equal(roomId, viaLink.room.id);
        }

        [Fact]
        public async Task ProfileGetUpdatePictureAndPasswordChange()
        {
            var (client, email) = await SignedIn();
            var profile = await client.GetUserProfileAsync();
            Assert.Equal(("Ann", "Lee", "QA"), (profile.screenName, profile.lastName, profile.position));

            // Only `screenName` is sent; the following read checks that `lastName` keeps its
            // signup value, so the update is partial.
            await client.UpdateUserProfileAsync(new UserProfileInfoRest { screenName = "Annie" });
            var updated = await client.GetUserProfileAsync(profile.id);
            Assert.Equal(("Annie", "Lee"), (updated.screenName, updated.lastName));

            var kept = new MemoryStream(new byte[] { 1, 2, 3 });
            // The third argument `false` leaves the caller's stream open; the asserts then check
            // that only the file name "me.png" is kept and all 3 bytes reach the backend.
            await client.UpdateUserPicture("pictures/me.png", kept, false);
            Assert.Equal("me.png", (await client.GetUserProfileAsync()).picture);
            Assert.Equal(3, backend.State.FindByEmail(email).PictureBytes.Length);
            Assert.True(kept.CanRead);
            var closed = new MemoryStream(new byte[] { 4 });
            // `PostProfilePic` is expected to close the stream it is given, the opposite of the
            // call above.
            await client.PostProfilePic("other.png", closed);
            Assert.False(closed.CanRead);

            // A wrong current password gives 403; the correct one then changes it, after which
            // "pw-2" logs in and "pw-1" is refused.
            var wrong = await Assert.ThrowsAsync<ErrorInfo>(() => client.UpdateUserPasswordAsync(new UserPasswordChangeRequest { currentPassword = "bad", newPassword = "pw-2" }));
            Assert.Equal(403, wrong.status);
            await client.UpdateUserPasswordAsync(new UserPasswordChangeRequest { currentPassword = "pw-1", newPassword = "pw-2" });
            var anonymous = Anonymous(out _);
            Assert.NotNull((await anonymous.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = "pw-2" })).token);
            await Assert.ThrowsAsync<ErrorInfo>(() => anonymous.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = "pw-1" }));
        }

        [Fact]
        public async Task UserMetadataSetAndDelete()
        {
            var (client, _) = await SignedIn();
            var set = new UpdateUserMetadataRequest();
            set.userMetadata["team"] = "blue";
            set.userMetadata["desk"] = "12";
            await client.SetSelfUserMetadataAsync(set);
            // Deleting "team" must leave "desk" untouched; `Assert.Equal` on dictionaries compares
            // their key/value pairs.
            await client.DeleteSelfUserMetadataAsync(new DeleteUserMetadataRequest { keys = new[] { "team" } });
            Assert.Equal(new Dictionary<string, string> { ["desk"] = "12" }, (await client.GetUserProfileAsync()).userMetadata);
        }

        [Fact]
        public async Task AllUserProfilesArePagedThroughInEmailOrder()
        {
            // Seeds 150 accounts directly into the shared dictionary under `State.Lock`, so the
            // listing has to cover them through paging.
            var (client, _) = await SignedIn();
            lock (backend.State.Lock)
                for (int i = 0; i < 150; i++)
                {
                    var account = new Account { Email = $"user{i:D3}@dir.example" };
                    backend.State.Accounts[account.Id] = account;
                }
            int expected;
            // The expected count is every non-guest account currently in the shared state,
            // including accounts left by other tests. It is taken under the lock before the
            // listing is fetched.
            lock (backend.State.Lock)
                expected = backend.State.Accounts.Values.Count(a => !a.Guest);

            var all = await client.GetAllUserProfilesAsync();
            // Counting distinct ids checks that pages neither repeat nor drop a profile.
            Assert.Equal(expected, all.Select(p => p.id).Distinct().Count());
            // The combined list must already be sorted by email in descending, case-insensitive
            // order.
            Assert.Equal(all.Select(p => p.email).OrderByDescending(e => e, StringComparer.OrdinalIgnoreCase), all.Select(p => p.email));
        }

        [Fact]
        public async Task RolesAreListed()
        {
            // `RoleApplication_RoomMembers` is expected to come back over REST as the string
            // "room-members". The role is added before `SignedIn`, and the user is linked to it
            // under the lock.
            var role = new Role { Name = "Editors", Applications = new[] { RoleRest.RoleApplication_RoomMembers }, Level = 2 };
            backend.State.AddRole(role);
            var (client, email) = await SignedIn();
            lock (backend.State.Lock)
                backend.State.FindByEmail(email).Roles.Add(role.Id);
            var roles = await client.GetRolesAsync();
            var editors = Assert.Single(roles.roles, r => r.name == "Editors");
            Assert.Equal(new[] { "room-members" }, editors.applications);
            Assert.Equal((2, true), (editors.level, editors.enabled));
            // `total` must match the number of roles returned.
            Assert.Equal(roles.roles.Length, roles.total);
        }

        [Fact]
        public async Task UpdateRolesAddsAndRemovesTheUsersRolesButNoUnknownOne()
        {
            Role viewers = new Role { Name = "Viewers" }, admins = new Role { Name = "Admins" };
            backend.State.AddRole(viewers);
            backend.State.AddRole(admins);
            var (client, _) = await SignedIn();
            var id = Guid.Parse((await client.GetUserProfileAsync()).id);

            // Adds both roles, then removes "Admins" in a second call; after that the user's role
            // list must contain only "Viewers".
            Assert.True((await client.UpdateRoles(id, new List<string> { viewers.Id, admins.Id }, new List<string>())).succeeded);
            Assert.True((await client.UpdateRoles(id, new List<string>(), new List<string> { admins.Id })).succeeded);
            Assert.Equal(new[] { "Viewers" }, (await client.GetRolesAsync()).roles.Select(r => r.name));

            // `UpdateRoles` does not throw on failure: an unknown role id comes back as
            // `errorInfo` with 404 "RoleNotFound".
            var unknown = await client.UpdateRoles(id, new List<string> { "no-such-role" }, new List<string>());
            Assert.Equal((404, "RoleNotFound"), (unknown.errorInfo.status, unknown.errorInfo.code));
        }

        [Fact]
        public async Task LogoutRefusesTheTokenAfterwards()
        {
            var (client, _) = await SignedIn();
            // `Logout` reports success in its result object, not by throwing.
            Assert.True((await client.Logout()).succeeded);

            // The same client's token is refused afterwards. The throwing call gives 401, and a
            // second `Logout` returns 401 in `errorInfo`.
            Assert.Equal(401, (await Assert.ThrowsAsync<ErrorInfo>(() => client.GetUserProfileAsync())).status);
            Assert.Equal(401, (await client.Logout()).errorInfo.status);
        }

        [Fact]
        public async Task AccountChangesNeedThePasswordAndShowOnTheProfileAndANewAvatarGivesAWorkingToken()
        {
            // A distinct password makes sure the account changes check this account's own password
            // and not the helper's default.
            var (client, _) = await SignedIn("pw-9");
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            // `ChangeEmail` reports a wrong password through `errorInfo` as 403 "WrongPassword"
            // and does not throw.
            var wrong = await client.ChangeEmail(email, "nope");
            Assert.Equal((403, "WrongPassword"), (wrong.errorInfo.status, wrong.errorInfo.code));

            Assert.True((await client.ChangeEmail(email, "pw-9")).succeeded);
            Assert.True((await client.ChangeUsername("Annie", "pw-9")).succeeded);
            var profile = await client.GetUserProfileAsync();
            Assert.Equal((email, "Annie"), (profile.email, profile.screenName));

            // Changing the avatar returns a new token, and that token must still resolve to the
            // same user id.
            var token = await client.ChangeAvatar(AvatarChangeArgs.GetAvatarChangeArgsForReadyPlayerMe());
            Assert.Equal(profile.id, (await WithToken(token.Value).GetUserProfileAsync()).id);
        }

        [Fact]
        public async Task InvitesLetUsersGuestsAndMembersIntoTheRoomButNotByAnUnknownJoinCode()
        {
            var (client, email) = await SignedIn();
            // The signed-in user owns the new room, and a random join code is attached to it.
            string userId = backend.State.FindByEmail(email).Id, code = Guid.NewGuid().ToString("N");
            var room = backend.State.NewRoom("Hall", userId);
            var roomId = Guid.Parse(room.Id);
            backend.State.AddJoinCode(code, room.Id);

            var link = await client.GetInviteLinkToken(Guid.Parse(userId), roomId);
            // An invite-link token made for this user and room must validate back to the same room
            // id.
            Assert.Equal(roomId, (await client.ValidateInviteToken(link.Value.token)).Value.roomId);

            Assert.Equal(roomId, (await client.InviteUsersToJoinCode(new List<string> { "bo" }, code)).Value.roomId);
            Assert.Equal(roomId, (await client.InviteGuestsToJoinCode(new List<string> { "Cy" }, code)).Value.roomId);
            var users = new Dictionary<string, List<string>> { ["di"] = new List<string> { "editor" }, ["ed"] = new List<string> { "editor", "viewer" } };
            Assert.Equal(room.Id, (await client.InviteUsersToRoom(users, roomId)).Value._id);
            var members = new Dictionary<string, List<MemberForInvite>> { [userId] = new List<MemberForInvite> { new MemberForInvite { roomRole = "viewer" } } };
            Assert.Equal(room.Id, (await client.InviteMembersToRoom(members, roomId)).Value._id);
            // Pins the room's member list in order: the owner, then each invite in call order,
            // each written as kind, identity and comma-joined roles.
            Assert.Equal(new[] { "owner:" + userId + ":", "user:bo:", "guest:Cy:", "user:di:editor", "user:ed:", "member:" + userId + ":viewer" },
                room.Members.Select(m => $"{m.Kind}:{m.Identity}:{string.Join(",", m.Roles)}"));

            // An unknown join code is reported through `errorInfo` as 404 "JoinCodeNotFound".
            var unknown = await client.InviteUsersToJoinCode(new List<string> { "bo" }, "no such code");
            Assert.Equal((404, "JoinCodeNotFound"), (unknown.errorInfo.status, unknown.errorInfo.code));
        }

        [Fact]
        public async Task TransportReturnsNon2xxStatusWithoutThrowing()
        {
            // The raw transport is used with no token: a 401 comes back as a status code plus
            // body, with no exception.
            var request = new FrameworkNetworkRequestImplementation().Get(new Uri(backend.Address + "/api/profile"));
            var (code, body) = await request.RunAsyncString(null);
            Assert.Equal(401, code);
            Assert.Contains("\"Unauthorized\"", body);
        }

        [Fact]
        public async Task UnreachableServerGivesACommunicationsErrorAndAFailedOper()
        {
            // Nothing is expected to listen on port 1, so the connection itself fails.
            var endpoint = new RestApiEndpoint("http://127.0.0.1:1");
            var e = await Assert.ThrowsAsync<ErrorInfo>(() => new RestUserCommunication(endpoint).PostLocalAccountLoginAsync(new LoginRequest { email = "kim@example.com", password = "secret" }));
            // The same connection failure shows up in both error styles: a thrown `ErrorInfo` from
            // the account client, and an `errorInfo` on the `RestClient` operation result, each
            // with a code starting with "CommunicationsError".
            Assert.StartsWith("CommunicationsError", e.code);
            var oper = await new Velletra.Comm.Common.RestClient(endpoint).GetObject<string>("room");
            Assert.StartsWith("CommunicationsError", oper.errorInfo.code);
        }

        /// <summary>
        /// Each case feeds one error response through `CannedNetwork`. A JSON error body supplies
        /// the code and message; a plain-text body becomes "ServerError (status)" with the body as
        /// the message. A body of "null" has no error object to parse, so the message names the
        /// path and status.
        /// </summary>
        [Theory]
        [InlineData(404, "{\"httpStatus\":404,\"code\":\"NotFound\",\"message\":\"gone\",\"additionalData\":\"x\"}", "NotFound", "gone")]
        [InlineData(502, "Bad gateway", "ServerError (502)", "Bad gateway")]
        [InlineData(500, "null", "ServerError (500)", "Error at /api/roles: 500. Also failed to parse Error json 'null'.")]
        public async Task ErrorInfoIsBuiltFromTheErrorBody(int status, string body, string code, string message)
        {
            // The endpoint address is never contacted; `CannedNetwork` answers every request.
            var client = new RestUserCommunication(new RestApiEndpoint("http://127.0.0.1:1"), new CannedNetwork(status, body));
            var e = await Assert.ThrowsAsync<ErrorInfo>(() => client.GetRolesAsync());
            Assert.Equal((status, code, message), (e.status, e.code, e.message));
        }

        [Fact]
        public async Task SuccessWithNullBodyIsAnError()
        {
            // A 200 status with a JSON null body is still treated as an error, because there is
            // nothing to build the result from.
            var client = new RestUserCommunication(new RestApiEndpoint("http://127.0.0.1:1"), new CannedNetwork(200, "null"));
            var e = await Assert.ThrowsAsync<ErrorInfo>(() => client.GetRolesAsync());
            Assert.StartsWith("Failed to parse provided json", e.message);
        }

        [Fact]
        public void ContextSerializesTheBaseMathAndLiveTypes()
        {
            var upload = new RestContentCommunication.UploadAssetRequest { aabb = new AxisAlignedBoundingBox { min = new Base.Math.Float3(1, 2, 3), max = new Base.Math.Float3(4, 5, 6) } };
            string json = JsonSerializerHelperVelletraCommTypes.Serialize(upload);
            // `Float3` values are written as nested objects with lowercase x, y and z, and read
            // back the same way.
            Assert.Contains("\"aabb\":{\"min\":{\"x\":1,\"y\":2,\"z\":3},\"max\":{\"x\":4,\"y\":5,\"z\":6}}", json);
            Assert.Equal(6, JsonSerializerHelperVelletraCommTypes.Deserialize<RestContentCommunication.UploadAssetRequest>(json).aabb.max.z);
            Assert.Equal("{\"x\":1,\"y\":2}", JsonSerializerHelperVelletraCommTypes.Serialize(new Float2(1, 2)));
            Assert.Equal(4, JsonSerializerHelperVelletraCommTypes.Deserialize<Float4>(JsonSerializerHelperVelletraCommTypes.Serialize(new Float4(1, 2, 3, 4))).W);

            var record = new CoPresenceRecordJson();
            var position = new AvatarPositionV3 { Position = new Comm.Comm.LiveTypes.Float3 { X = 1, Y = 2, Z = 3 } };
            // Builds a nested co-presence record holding one position; after the round trip the
            // position must equal the original.
            record.records.Add(new CoPresenceRecordEntry { data = new EvCopresence { V3 = new EvCopresence.Types.V3 { Root = new AvatarRootV3 { Position = position } } } });
            var back = JsonSerializerHelperVelletraCommTypes.Deserialize<CoPresenceRecordJson>(JsonSerializerHelperVelletraCommTypes.Serialize(record));
            Assert.Equal(position, back.records[0].data.V3.Root.Position);
        }

        /// <summary>
        /// Each case pairs a request object with its expected query string. A default
        /// `PaginatedRequest` still writes `sortOrder=desc`, while an empty keyset request writes
        /// nothing. Values are percent-encoded, for example a space as %20 and "+", "/" and "=" as
        /// %2B, %2F and %3D. The upload requests start with "&amp;", and the canonical one adds
        /// "category=processedobject" and the box corners with two decimals, unset minimum corners
        /// giving 0.00.
        /// </summary>
        public static IEnumerable<object[]> QueryStrings() => new[]
        {
            new object[] { new PaginatedRequest(), "sortOrder=desc" },
            new object[] { new PaginatedRequest { page = 2, limit = 20, sortBy = "email", sortOrder = PaginatedRequest.SortOrderEnum.Asc }, "page=2&limit=20&sortBy=email&sortOrder=asc" },
            new object[] { new KeysetPaginatedRequest(), "" },
            new object[] { new KeysetPaginatedRequest { nextToken = "a b", limit = 5 }, "nextToken=a%20b&limit=5" },
            new object[] { new KeysetPaginatedRequest { nextToken = "a+b/c=" }, "nextToken=a%2Bb%2Fc%3D" },
            new object[] { new RestWorkCommunication.UploadObjectAssetRequest { md5Hash = "abc", filelength = 7, assetParameter = "x&y" }, "&md5Hash=abc&filelength=7&assetParameter=x%26y" },
            new object[] { new RestWorkCommunication.UploadObjectCanonicalRequest { md5Hash = "abc", filelength = 7, holoVersion = "2 b", aabb = new AxisAlignedBoundingBox { max = new Base.Math.Float3(1.5f, 2, 3) }, metadata = new Dictionary<string, string> { ["k y"] = "v" } },
                "&md5Hash=abc&filelength=7&category=processedobject&mnx=0.00&mny=0.00&mnz=0.00&mxx=1.50&mxy=2.00&mxz=3.00&holoVersion=2%20b&k%20y=v" },
            new object[] { new RestMetaCommunication.UploadReleaseRequest { version = "1.2", product = "client" }, "version=1.2&product=client" },
            new object[] { new NilQueryString(), "" },
        };

        [Theory]
        [MemberData(nameof(QueryStrings))]
        public void RequestTypesBuildTheirQueryStrings(IToQueryString request, string expected)
        {
            // German culture uses a comma as the decimal separator, so "1.50" in the expected
            // strings shows the numbers are formatted independently of culture.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(expected, request.ToQueryString());
            }
            finally
            {
                // Restores the culture even when the assert fails, so later tests on this thread
                // are not run under German settings.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A fake transport that is both the request factory and the request: every verb returns
        /// the same instance, and `RunAsyncString` yields the fixed status and body whatever the
        /// URL, verb or headers.
        /// </summary>
        sealed class CannedNetwork : INetworkRequestImplementation, INetworkRequest
        {
            readonly int code;
            readonly string body;

            public CannedNetwork(int code, string body) => (this.code, this.body) = (code, body);

            public int Timeout { get; set; }
            public bool AllowAutoRedirect { get; set; }
            public string UserAgent { get; set; }
            public string Accept { get; set; }
            public void AddHeader(string name, string value) { }
            public Task<(int code, string @yield)> RunAsyncString(IProcessFeedback pf) => Task.FromResult((code, body));
            /// <summary>
            /// Binary responses are not supported, so only calls that read a string response can
            /// use this fake.
            /// </summary>
            public Task<(int code, MemoryStream @yield)> RunAsyncBinary(IProcessFeedback pf) => throw new NotSupportedException();
            public INetworkRequest Get(Uri uri) => this;
            public INetworkRequest Post(Uri uri) => this;
            public INetworkRequest Post(Uri uri, string json) => this;
            public INetworkRequest Post(Uri uri, Stream body) => this;
            public INetworkRequest Put(Uri uri) => this;
            public INetworkRequest Put(Uri uri, string json) => this;
            public INetworkRequest Put(Uri uri, Stream body) => this;
            public INetworkRequest Patch(Uri uri) => this;
            public INetworkRequest Patch(Uri uri, string json) => this;
            public INetworkRequest Patch(Uri uri, Stream body) => this;
            public INetworkRequest Delete(Uri uri) => this;
            public INetworkRequest Delete(Uri uri, string json) => this;
            public INetworkRequest Delete(Uri uri, Stream body) => this;
        }
    }
}
