/*
 * Tests the room, content, room-data, admin and query clients against the shared in-process
 * backend. Accounts, rooms, objects, join codes, collab sessions and journal caches are put
 * straight into BackendState, and tokens are issued by it, so no signup request is made. Each test
 * calls a client, then checks the client's result and what the backend stored. Endpoint clients
 * report succeeded and errorInfo; clients built on a room or object URL report success and error,
 * and take the token on each call. xUnit makes a new instance per test, so each test gets its own
 * temp OBJ file, deleted on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Server;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Common;
using Xunit;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Tests
{
    public class RestRoomContentTests : IClassFixture<BackendFixture>, IDisposable
    {
        /// <summary>
        /// Three vertices and one face. The bounds per axis are x from -1 to 1, y from 0 to 2 and z
        /// from -0.5 to 0.5, because the third vertex (0.25, 1, 0) lies inside. These are the
        /// values GetHoloObjectMetadata is expected to return.
        /// </summary>
        const string Chair = "# chair\nv -1 0 -0.5\nv 1 2 0.5\nv 0.25 1 0\nf 1 2 3\n";

        readonly BackendFixture backend;
        /// <summary>
        /// A GUID file name keeps parallel test instances from writing to the same temp file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".obj");

        public RestRoomContentTests(BackendFixture backend)
        {
            this.backend = backend;
            File.WriteAllText(file, Chair);
        }

        public void Dispose() => File.Delete(file);

        BackendState State => backend.State;

        /// <summary>
        /// The account is stored and its one-hour token is issued under a single lock. userId hands
        /// back the account id, which later tests parse as a Guid, so it must be GUID text.
        /// </summary>
        RestApiEndpoint SignedIn(out string userId)
        {
            var account = new Account { Email = Guid.NewGuid().ToString("N") + "@example.com" };
            userId = account.Id;
            lock (State.Lock)
            {
                State.Accounts[account.Id] = account;
                return new RestApiEndpoint(backend.Address) { AuthorizationToken = State.IssueToken(account.Id, TimeSpan.FromHours(1)) };
            }
        }

        RestContentCommunication Content() => new RestContentCommunication(SignedIn(out _));

        /// <summary>
        /// ToArray copies the room's objects while the lock is held, so callers can read them after
        /// the lock is released.
        /// </summary>
        StoredObject[] ObjectsOf(string roomId)
        {
            lock (State.Lock)
                return State.ObjectsOf(roomId).ToArray();
        }

        /// <summary>
        /// CreatedAt and ModifiedAt are equal. The listing tests order by createdAt, so the
        /// timestamp passed in sets the order.
        /// </summary>
        StoredObject Seed(string roomId, string name, string contentType, DateTime createdAt)
        {
            var o = new StoredObject { RoomId = roomId, Name = name, ContentType = contentType, CreatedAt = createdAt, ModifiedAt = createdAt };
            lock (State.Lock)
                State.Objects.Add(o);
            return o;
        }

        [Fact]
        public async Task CreatedRoomKeepsItsInviteesAndItsJoinCodeLetsAGuestIn()
        {
            var endpoint = SignedIn(out string owner);
            // The second account is needed only for its id, which goes into the member invite
            // list.
            SignedIn(out string member);
            var rooms = new RestRoomCommunication(endpoint);
            Guid group = Guid.NewGuid();

            // The four lists invite users by email, members by id, guests by screen name and
            // groups by id. Each entry names "Ann" as the inviter.
            var created = await rooms.CreateRoom("Studio", null, null, "webrtc",
                new List<(string, string)> { ("bo@example.com", "Ann") }, new List<(Guid, string)> { (Guid.Parse(member), "Ann") },
                new List<(string, string)> { ("Gus", "Ann") }, new List<(Guid, string)> { (group, "Ann") });
            Assert.True(created.succeeded);
            string roomId = created.Value.roomId.Value.ToString("D");
            var room = State.Room(roomId);
            Assert.Equal(("Studio", "webrtc"), (room.Name, room.Voip));
            // Members are stored in order: the owner first, then one entry per list in argument
            // order, each tagged with its kind.
            Assert.Equal(new[] { "owner:" + owner, "user:bo@example.com", "member:" + member, "guest:Gus", "group:" + group.ToString("D") },
                room.Members.Select(m => m.Kind + ":" + m.Identity));
            // The owner entry is skipped because it was not invited and so has no inviter.
            Assert.All(room.Members.Skip(1), m => Assert.Equal("Ann", m.Inviter));

            var code = await rooms.CreateJoinCode(roomId, null, null);
            // A guest login with the join code and no token lands the guest in the room the code
            // was made for.
            var guest = await new RestUserCommunication(new RestApiEndpoint(backend.Address)).PostGuestAccountLoginAsync(code.Value.code, new GuestLoginRequest { screenName = "Gus" });
            Assert.Equal(roomId, guest.room.id);
        }

        [Fact]
        public async Task CreatedRoomKeepsItsConfigIds()
        {
            var rooms = new RestRoomCommunication(SignedIn(out _));
            Guid config = Guid.NewGuid(), epoch = Guid.NewGuid();

            var created = await rooms.CreateRoom("Booth", config, epoch, null, new List<(string, string)>(), null, null, null);

            var room = State.Room(created.Value.roomId.Value.ToString("D"));
            Assert.Equal((config, epoch), (room.ConfigId.Value, room.ConfigEpochId.Value));
        }

        [Fact]
        public async Task RoomCallsPassTheServersRefusalsAndBadInputOnAsFailedResults()
        {
            var rooms = new RestRoomCommunication(SignedIn(out _));
            var none = new List<(string, string)>();

            // Expected refusals: a blank name gives 400, an unknown member id 404, an unknown room
            // 404, and a call with no token 401.
            var unnamed = await rooms.CreateRoom(" ", null, null, null, none, null, null, null);
            var strangerMember = await rooms.CreateRoom("Lab", null, null, null, none, new List<(Guid, string)> { (Guid.NewGuid(), "Ann") }, null, null);
            var unknownRoom = await rooms.CreateJoinCode(Guid.NewGuid().ToString(), null, null);
            var badRoomId = await rooms.CreateJoinCode("not-a-guid", null, null);
            var anonymous = await new RestRoomCommunication(new RestApiEndpoint(backend.Address)).CreateRoom("Lab", null, null, null, none, null, null, null);

            Assert.Equal(new[] { 400, 404, 404, 401 }, new Result[] { unnamed, strangerMember, unknownRoom, anonymous }.Select(r => r.errorInfo.status));
            Assert.False(badRoomId.succeeded);
            // A room id that is not a GUID fails with the code FormatException, and no server
            // status is asserted for it.
            Assert.Equal("FormatException", badRoomId.errorInfo.code);
        }

        [Fact]
        public async Task RoomSessionJoinsByCodeKeepsRolesMetadataAndThumbnailAndOnlyTheOwnerRemovesAMember()
        {
            string ownerToken = SignedIn(out string owner).AuthorizationToken, memberToken = SignedIn(out string member).AuthorizationToken;
            var room = State.NewRoom("Session room", owner);
            room.Members.Add(new RoomMember { Kind = "member", Identity = member });
            string code = Guid.NewGuid().ToString("N");
            State.AddJoinCode(code, room.Id);
            State.SetJoinConfig(room.Id, "{\"id\":\"cfg-1\",\"guestOptions\":{\"allowAnonymousGuestJoins\":true},\"instanceOptions\":{\"maxPeeredClients\":8}}");
            // This client is built from the room's URL. Each call below passes in the token it
            // should use.
            var session = new RestRoomCommunication($"{backend.Address}/api/room/{room.Id}");

            var joined = await session.JoinRoomByCode(new RestRoomCommunication.JoinCodeData { code = code });
            // Joining by code appends a member of kind "guest" to the room.
            Assert.Equal((room.Id, "Session room", "guest"), (joined.data.room.roomId, joined.data.room.roomName, room.Members.Last().Kind));
            var unknownCode = await session.JoinRoomByCode(new RestRoomCommunication.JoinCodeData { code = "NOPE" });
            Assert.Equal((false, 404), (unknownCode.success, unknownCode.error.status));

            var guest = await new RestUserCommunication(new RestApiEndpoint(backend.Address)).PostGuestAccountLoginAsync(code, new GuestLoginRequest { screenName = "Gus" });
            // The guest token from the join-code login resolves to this room's id.
            Assert.Equal(Guid.Parse(room.Id), (await session.GetRoomId(guest.token)).roomId);
            var config = (await session.GetJoinConfig(ownerToken)).data;
            Assert.Equal(("cfg-1", true, 8), (config.id, config.guestOptions.allowAnonymousGuestJoins, config.instanceOptions.maxPeeredClients));

            var roles = new RestRoomCommunication.UpdateMemberRolesRequest { MemberPermissions = new[] { new IndividualMemberRolePermissions { userId = Guid.Parse(member), roles = new[] { "presenter" } } } };
            Assert.True((await session.UpdateMemberRoles(ownerToken, roles)).success);
            // The patch entry "seat=3" becomes Metadata["seat"] = "3".
            Assert.True((await session.UpdateRoomMemberMetadata(ownerToken, new RestRoomCommunication.UpdateRoomMemberMetadataRequest { userId = Guid.Parse(member), updatePatch = new[] { "seat=3" } })).success);
            var m = room.Members.Single(x => x.Identity == member);
            Assert.Equal(new[] { "presenter" }, m.Roles);
            Assert.Equal("3", m.Metadata["seat"]);
            byte[] png = { 137, 80, 78, 71 };
            Assert.True((await session.SendThumbnailData(ownerToken, Convert.ToBase64String(png), "asset-1")).success);
            // The thumbnail URL's second-to-last path segment is the key into StoredFiles.
            var thumbnail = State.StoredFiles[State.RoomThumbnails[room.Id].Split('/')[^2]];
            Assert.Equal(png, thumbnail.data);
            Assert.Equal("asset-1", thumbnail.name);

            var byMember = await session.RemoveUserFromRoom(memberToken, new RestRoomCommunication.RemoveUserFromRoomRequest { userIds = new[] { Guid.Parse(owner) } });
            // A member who is not the owner gets 403 when removing the owner.
            Assert.Equal((false, 403), (byMember.success, byMember.error.status));
            Assert.True((await session.RemoveUserFromRoom(ownerToken, new RestRoomCommunication.RemoveUserFromRoomRequest { userIds = new[] { Guid.Parse(member) } })).success);
            Assert.DoesNotContain(room.Members, x => x.Identity == member);
        }

        [Fact]
        public async Task CopiesTakeStateAndMetadataAsAskedAndRestoreBringsBackTheTemplate()
        {
            var rooms = new RestRoomCommunication(SignedIn(out string owner));
            var source = State.NewRoom("Source", owner);
            source.Voip = "agora";
            source.Members.Add(new RoomMember { Kind = "user", Identity = "bo@example.com", Inviter = "Ann" });
            Seed(source.Id, "desk", "model/obj", DateTime.UtcNow);
            Guid sourceId = Guid.Parse(source.Id);

            // Asking for state only gives the new room the source's objects, but no voip setting
            // and only one member.
            var stateOnly = await rooms.CopyExistingRoom(sourceId, false, true, false, "Copy");
            // Asking for metadata only gives no objects but keeps the source's voip and both
            // members. A null name keeps "Source".
            var metadataOnly = await rooms.CopyExistingRoom(sourceId, true, false, false, null);
            Assert.Equal(new[] { "desk" }, ObjectsOf(stateOnly.Value._id).Select(o => o.Name));
            Assert.Equal((null, 1), (State.Room(stateOnly.Value._id).Voip, State.Room(stateOnly.Value._id).Members.Count));
            Assert.Empty(ObjectsOf(metadataOnly.Value._id));
            Assert.Equal(("Source", "agora", 2), (State.Room(metadataOnly.Value._id).Name, State.Room(metadataOnly.Value._id).Voip, State.Room(metadataOnly.Value._id).Members.Count));

            // Copying from a room that is not a template is refused with 400 NotATemplate.
            var notATemplate = await rooms.CopyTemplateRoom(sourceId, true, true, true, "From template");
            Assert.Equal((400, "NotATemplate"), (notATemplate.errorInfo.status, notATemplate.errorInfo.code));

            var template = await rooms.CopyStateRoom(sourceId, false, true, false, "Template");
            Assert.True(State.Room(template.Value._id).IsTemplate);
            // A room copied from a template records the template's id in TemplateId and receives
            // its objects.
            var fromTemplate = await rooms.CopyTemplateRoom(Guid.Parse(template.Value._id), false, true, true, "From template");
            Assert.Equal(template.Value._id, State.Room(fromTemplate.Value._id).TemplateId);
            Assert.Equal(new[] { "desk" }, ObjectsOf(fromTemplate.Value._id).Select(o => o.Name));

            Seed(fromTemplate.Value._id, "scribble", "image/png", DateTime.UtcNow);
            // Restoring keeps the room's id, drops the later "scribble" and brings back only the
            // template's "desk".
            var restored = await rooms.RestoreTemplateRoom(Guid.Parse(fromTemplate.Value._id), Guid.Parse(template.Value._id), false, true);
            Assert.Equal(fromTemplate.Value._id, restored.Value._id);
            Assert.Equal(new[] { "desk" }, ObjectsOf(fromTemplate.Value._id).Select(o => o.Name));
            // Restoring from a room that is not a template is refused with 400.
            var restoreFromRoom = await rooms.RestoreTemplateRoom(Guid.Parse(fromTemplate.Value._id), sourceId, false, true);
            Assert.Equal(400, restoreFromRoom.errorInfo.status);
        }

        [Fact]
        public async Task ListingGivesAllObjectsAndV2PagesAFilteredSortedListByCursor()
        {
            var content = Content();
            string roomId = State.AddRoom("Gallery");
            var at = DateTime.UtcNow.AddHours(-1);
            // Each object is one minute newer than the one before, so creation order runs from
            // tile-2 (oldest) through photo, chair and tile-1 to tile-3 (newest).
            foreach (var (name, type) in new[] { ("tile-2", "image/png"), ("photo", "image/jpeg"), ("chair", "model/obj"), ("tile-1", "image/png"), ("tile-3", "image/png") })
                Seed(roomId, name, type, at = at.AddMinutes(1));

            var all = await content.FetchRoomsMemberObjects(Guid.Parse(roomId));
            Assert.Equal(5, all.Value.members.Count);

            // The four images sorted by name are photo, tile-1, tile-2 and tile-3. With a limit of
            // 2, the first page takes two of them, and its cursor leads to the remaining two.
            var first = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), limit: 2, typeFilter: "image/*", sortBy: "name", sortOrder: "asc");
            var second = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), limit: 2, typeFilter: "image/*", sortBy: "name", sortOrder: "asc", nextPageCursor: first.Value.nextPageCursor);
            Assert.Equal(new[] { "photo", "tile-1" }, first.Value.members.Select(m => m.name));
            Assert.Equal(new[] { "tile-2", "tile-3" }, second.Value.members.Select(m => m.name));
            // The last page returns an empty cursor.
            Assert.Equal("", second.Value.nextPageCursor);

            // "TILE" matches all three tiles without regard to case. Newest first gives tile-3
            // (minute 5), then tile-1 (minute 4), then tile-2 (minute 1).
            var byName = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), nameFilter: "TILE", sortBy: "createdAt", sortOrder: "desc");
            Assert.Equal(new[] { "tile-3", "tile-1", "tile-2" }, byName.Value.members.Select(m => m.name));
            // All five objects by name are chair, photo, tile-1, tile-2 and tile-3. Page 2 with a
            // limit of 3 holds the last two.
            var secondPage = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), page: 2, limit: 3, sortBy: "name");
            Assert.Equal(new[] { "tile-2", "tile-3" }, secondPage.Value.members.Select(m => m.name));
            var future = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), fromDate: DateTime.UtcNow.AddDays(1));
            Assert.Empty(future.Value.members);
            // "R&D" gets tile-3's timestamp. Filtering on it checks that the '&' in the query
            // reaches the server as part of the name.
            Seed(roomId, "R&D", "text/plain", at);
            var reservedName = await content.FetchRoomsMemberObjectsV2(Guid.Parse(roomId), nameFilter: "R&D");
            Assert.Equal(new[] { "R&D" }, reservedName.Value.members.Select(m => m.name));
        }

        [Theory]
        [InlineData(0u, null, "ValidationError")]
        [InlineData(200000u, null, "ValidationError")]
        [InlineData(null, "bm90LWFuLWlk", "InvalidCursor")]
        public async Task V2ListingRefusesAnOutOfRangeLimitOrAForeignCursor(uint? limit, string cursor, string code)
        {
            string roomId = State.AddRoom("Gallery");
            Seed(roomId, "tile", "image/png", DateTime.UtcNow);

            var page = await Content().FetchRoomsMemberObjectsV2(Guid.Parse(roomId), limit: limit, nextPageCursor: cursor);

            Assert.False(page.succeeded);
            Assert.Equal((400, code), (page.errorInfo.status, page.errorInfo.code));
        }

        [Fact]
        public async Task UploadsSendTheFileAsAFormAndTheMetadataGivesItsBounds()
        {
            var content = Content();
            string roomId = State.AddRoom("Workshop");
            var room = Guid.Parse(roomId);

            // The new object takes the given name, type and extension, and its only asset holds
            // the file's exact text.
            Assert.True((await content.UploadAssetInfo(room, file, "chair", "model/obj", ".obj")).succeeded);
            var chair = ObjectsOf(roomId).Single();
            Assert.Equal(("chair", "model/obj", ".obj"), (chair.Name, chair.ContentType, chair.Extension));
            Assert.Equal(Chair, System.Text.Encoding.UTF8.GetString(chair.Assets.Single().Bytes));

            Assert.True((await content.UploadAsset(Guid.Parse(chair.Id), file, "chair-lod", "model/obj")).succeeded);
            // UploadAsset adds a second asset to the object, recorded with category Unrecognized.
            Assert.Equal(new[] { "Canonical", "Unrecognized" }, chair.Assets.Select(a => a.Category));

            Assert.True((await content.UploadObject(room, file, "table", "model/obj", ".obj")).succeeded);
            // A single UploadObject call leaves two objects named "table" in the room.
            Assert.Equal(2, ObjectsOf(roomId).Count(o => o.Name == "table"));

            var metadata = await content.GetHoloObjectMetadata(room, Guid.Parse(chair.Id));
            var m = metadata.Value;
            // The bounds come from the OBJ vertices traced at the Chair constant.
            Assert.Equal(new[] { -1f, 0f, -0.5f, 1f, 2f, 0.5f }, new[] { m.mnx, m.mny, m.mnz, m.mxx, m.mxy, m.mxz });
            Assert.Equal("chair", m.metadata["name"]);

            var missingFile = await content.UploadObject(room, file + ".gone", "table", "model/obj", ".obj");
            var noExtension = await content.UploadObject(room, file, "table", "model/obj", " ");
            var unknownObject = await content.UploadAsset(Guid.NewGuid(), file, "lod", "model/obj");
            // A missing file gives code FileNotFoundException, a blank extension gives the quoted
            // message, and an unknown object gives 404.
            Assert.Equal(("FileNotFoundException", "supplied extension does not exist", 404), (missingFile.errorInfo.code, noExtension.errorInfo.message, unknownObject.errorInfo.status));
        }

        [Fact]
        public async Task ImportedObjectCanBeInstantiatedByItsName()
        {
            var content = Content();
            string roomId = State.AddRoom("Depot");
            var results = new List<(bool, string)>();

            Assert.True((await content.ImportObject("crate", "imports/crate.fbx", Guid.Parse(roomId))).succeeded);
            // The extension is taken from the import path.
            Assert.Equal(("imports/crate.fbx", ".fbx"), (ObjectsOf(roomId).Single().ImportPath, ObjectsOf(roomId).Single().Extension));

            // "Crate" finds the object imported as "crate". The new object's InstanceOf points to
            // it, and the callback runs once with (true, null).
            Assert.True((await content.InstantiateObject("Crate", Guid.Parse(roomId), (ok, message) => results.Add((ok, message)))).succeeded);
            var objects = ObjectsOf(roomId);
            Assert.Equal(objects[0].Id, objects[1].InstanceOf);
            Assert.Equal(new[] { (true, (string)null) }, results);

            var unknown = await content.InstantiateObject("barrel", Guid.Parse(roomId), null);
            var unnamed = await content.ImportObject("", "imports/crate.fbx", Guid.Parse(roomId));
            Assert.Equal(404, unknown.errorInfo.status);
            Assert.False(unnamed.succeeded);
            // The refused instantiate and the unnamed import add no objects, so only the import
            // and its one instance remain.
            Assert.Equal(2, ObjectsOf(roomId).Length);
        }

        [Fact]
        public async Task ObjectUpdateSetsTheObjectsPropertiesAndAnUnknownObjectIsRefused()
        {
            string token = SignedIn(out _).AuthorizationToken;
            string roomId = State.AddRoom("Props");
            var lamp = Seed(roomId, "lamp", "model/obj", DateTime.UtcNow);
            var update = new RestContentCommunication.UpdateObjectMemberRequestJson { Properties = new[] { new InstanceProperty { Key = "colour", Value = "red" } } };

            // Each client is built on the URL of one object, so the unknown id in the second URL
            // yields 404.
            var updated = await new RestContentCommunication($"{backend.Address}/api/object/room/{roomId}/{lamp.Id}").UpdateObject(token, update);
            var unknown = await new RestContentCommunication($"{backend.Address}/api/object/room/{roomId}/{Guid.NewGuid()}").UpdateObject(token, update);

            Assert.True(updated.success);
            Assert.Equal("red", ObjectsOf(roomId).Single().Properties["colour"]);
            Assert.Equal((false, 404), (unknown.success, unknown.error.status));
        }

        [Fact]
        public async Task QueryIsAnsweredFromTheObjectsAndAMalformedOneIsRefused()
        {
            string token = SignedIn(out _).AuthorizationToken;
            string roomId = State.AddRoom("Queried");
            Seed(roomId, "globe", "model/obj", DateTime.UtcNow);
            // SendQueryRequest takes no endpoint, so the static RestUtils.baseUrl is pointed at
            // the backend first.
            Velletra.Base.RestUtils.baseUrl = backend.Address;

            Assert.True(await QueryRequest.SendQueryRequest(new Velletra.Base.RestUtils.VelletraTask(), token, $"{{\"roomId\":\"{roomId}\",\"name\":\"globe\"}}"));
            // JSON cut off mid-object makes SendQueryRequest return false.
            Assert.False(await QueryRequest.SendQueryRequest(new Velletra.Base.RestUtils.VelletraTask(), token, "{\"name\":"));
        }

        [Fact]
        public async Task AdminApiKeyLoginGivesAWorkingTokenAndAWrongKeyIsRefused()
        {
            // The backend expects the resulting login to report canManagePermissions true,
            // canManageProducts false and canUnregisteredProd true, matching these three flags in
            // order.
            string key = State.AddAdminApiKey("root@example.com", true, false, true);
            var admin = new RestAdminCommunication(new RestApiEndpoint(backend.Address));
            var calls = new List<(bool, string)>();

            var login = await admin.MetaverseAdminPortalLogin(key, (ok, message) => calls.Add((ok, message)));
            var l = login.Value;
            Assert.Equal(("root@example.com", true, true, false, true), (l.email, l.isAdmin, l.canManagePermissions, l.canManageProducts, l.canUnregisteredProd));
            string roomId = State.AddRoom("Admin room");
            var asAdmin = new RestContentCommunication(new RestApiEndpoint(backend.Address) { AuthorizationToken = l.token });
            // The token from the admin login works for an ordinary content call.
            Assert.True((await asAdmin.FetchRoomsMemberObjects(Guid.Parse(roomId))).succeeded);

            var wrong = await admin.MetaverseAdminPortalLogin(key + "x", (ok, message) => calls.Add((ok, message)));
            Assert.Equal(401, wrong.errorInfo.status);
            // The callback runs on success with (true, null) and on failure with the server's
            // message.
            Assert.Equal(new[] { (true, (string)null), (false, "The admin API key is wrong.") }, calls);
        }

        [Fact]
        public async Task DeleteRemovesTheRoomsObjectOnce()
        {
            var roomData = new RestRoomDataCommunication(SignedIn(out _));
            string roomId = State.AddRoom("Trash");
            var o = Seed(roomId, "old", "image/png", DateTime.UtcNow);

            Assert.True((await roomData.DeleteObject(Guid.Parse(o.Id), Guid.Parse(roomId))).succeeded);
            Assert.Empty(ObjectsOf(roomId));
            // The object is already gone, so a second delete gives 404.
            var again = await roomData.DeleteObject(Guid.Parse(o.Id), Guid.Parse(roomId));
            Assert.Equal(404, again.errorInfo.status);
        }

        [Fact]
        public async Task CollabSessionMetadataFillsItsDefaults()
        {
            var roomData = new RestRoomDataCommunication(SignedIn(out _));
            string roomId = State.AddRoom("Session");
            long tomorrow = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds();
            // The JSON sets only some fields. Fields it leaves out come back with defaults, such
            // as an infinite radius, PushForceStrengthMultiplier 1 and DisableUndo false.
            State.PublishCollabSession(roomId, "sessions/s1.collab", "sessions/s1.quality.json",
                "{\"expirationTime\":" + tomorrow + ",\"CameraBoundary\":{\"CentreX\":1,\"CentreY\":2,\"CentreZ\":3,\"MinHeightAdjust\":-1}," +
                "\"checkBoundaries\":true,\"IsHard\":true,\"TransformUpdate\":{\"TransformUpdateType\":\"Full\",\"HasY\":false,\"DelayedContinuationDistance\":0.5}," +
                "\"WindProperties\":{\"LocalAirVelocity\":{\"X\":1,\"Y\":0,\"Z\":-2}}}");

            var fileInfo = await roomData.FetchCollabSessionFileInfo(Guid.Parse(roomId));
            Assert.Equal("sessions/s1.quality.json", fileInfo.Value.qualitySettingInfo.filePath);

            var m = (await roomData.FetchCollabSessionMetadata(Guid.Parse(roomId))).Value;
            Assert.Equal(new UnityEngine.Vector3(1, 2, 3), m.CameraBoundary.Centre);
            Assert.Equal(float.PositiveInfinity, m.CameraBoundary.Radius.x);
            Assert.Equal((float.NegativeInfinity, float.PositiveInfinity), (m.CameraBoundary.HeightAdjust.x, m.CameraBoundary.HeightAdjust.y));
            Assert.Equal((true, true, false, 1f, false), (m.CheckPlayerBoundaries, m.IsHard, m.IsTeleportableCollider, m.PushForceStrengthMultiplier, m.DisableUndo));
            // With HasY false and type Full, the mask comes back as 0b1101, which is 13.
            Assert.Equal((CollabTransformUpdateType.Full, (byte)0b1101, 0.5f), (m.TransformUpdate.TransformUpdateType, m.TransformUpdate.TransformUpdateMask, m.TransformUpdate.DelayedContinuationDistance));
            Assert.Equal(new UnityEngine.Vector3(1, 0, -2), m.Wind.LocalAirVelocity);
            Assert.Equal("sessions/s1.collab", m.fileInfo.path);
        }

        [Theory]
        [InlineData("s1.collab", -60, "Collab Session file has expired.")]
        [InlineData("s1", 60, "Collab Session file is not available")]
        public async Task CollabSessionThatExpiredOrLacksAFileTypeIsRefused(string path, int expiresInSeconds, string message)
        {
            var roomData = new RestRoomDataCommunication(SignedIn(out _));
            string roomId = State.AddRoom("Session");
            long expires = DateTimeOffset.UtcNow.AddSeconds(expiresInSeconds).ToUnixTimeSeconds();
            State.PublishCollabSession(roomId, path, "q.json", "{\"expirationTime\":" + expires + ",\"CameraBoundary\":{}}");

            var metadata = await roomData.FetchCollabSessionMetadata(Guid.Parse(roomId));

            Assert.False(metadata.succeeded);
            Assert.Equal(message, metadata.errorInfo.message);
        }

        [Fact]
        public async Task JournalCacheLoadsForARoomThatHasOne()
        {
            string token = SignedIn(out _).AuthorizationToken;
            string roomId = State.AddRoom("Journal"), emptyRoomId = State.AddRoom("Empty");
            // The cache text is stored as given and must come back unchanged in cacheData. The
            // room with no cache gives 404.
            State.StoreJournalCache(roomId, "AAECAw==");

            var loaded = await new RestRoomDataCommunicationV2($"{backend.Address}/api/room/{roomId}").LoadJournalCacheData(token);
            var missing = await new RestRoomDataCommunicationV2($"{backend.Address}/api/room/{emptyRoomId}").LoadJournalCacheData(token);

            Assert.Equal((true, "AAECAw=="), (loaded.success, loaded.data.cacheData));
            Assert.Equal((false, 404), (missing.success, missing.error.status));
        }
    }
}
