// Stand-in for the backend's room endpoints: rooms created with their config ids, invitees, members, guests and groups, join
// codes, copies (of a room, of a template, or of a room's state into a new template) and a room restored from a
// template. A room's state is its objects (ContentArea.cs); its metadata is its voice provider and member list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public class RoomMember
    {
        public string Kind;
        public string Identity;
        public string Inviter;
        public string[] Roles = Array.Empty<string>();
        public Dictionary<string, string> Metadata = new Dictionary<string, string>();
    }

    public class RoomRecord
    {
        public string Id;
        public string Name;
        public string Voip;
        public string OwnerId;
        public bool IsTemplate;
        public string TemplateId;
        public Guid? ConfigId;
        public Guid? ConfigEpochId;
        public List<RoomMember> Members = new List<RoomMember>();
    }

    public partial class BackendState
    {
        public readonly Dictionary<string, RoomRecord> Rooms = new Dictionary<string, RoomRecord>();

        /// <summary>
        /// The room with this id, also one added by AddRoom alone; null when unknown.
        /// </summary>
        public RoomRecord Room(string id)
        {
            lock (Lock)
            {
                if (id == null)
                    return null;
                if (Rooms.TryGetValue(id, out var room))
                    return room;
                return RoomNames.TryGetValue(id, out var name) ? Rooms[id] = new RoomRecord { Id = id, Name = name } : null;
            }
        }

        public RoomRecord NewRoom(string name, string ownerId)
        {
            lock (Lock)
            {
                var room = new RoomRecord { Id = AddRoom(name), Name = name, OwnerId = ownerId };
                room.Members.Add(new RoomMember { Kind = "owner", Identity = ownerId });
                Rooms[room.Id] = room;
                return room;
            }
        }

        public void MakeTemplate(string roomId) => Room(roomId).IsTemplate = true;
    }

    public class RoomsArea : IBackendArea
    {
        record Person(string invitee, Guid? userId, string username, Guid? groupId, string inviter);
        record CreateBody(string roomName, string voip, Guid? copyRoomId, Person[] createRoomUsers, Person[] createRoomMembers, Person[] createRoomGuests, Person[] createRoomGroups, Guid? configId, Guid? configEpochId);
        record JoinCodeBody(Guid roomId, Guid? configId, Guid? configEpochId);
        record CopyBody(Guid? srcRoomId, bool? copyMetadata, bool? copyState, bool? copyTemplateMetadata, string roomName);
        record RestoreBody(bool copyMetadata, bool copyState);


        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapPost("/room", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                var b = await ReadBody<CreateBody>(ctx);
                if (a == null)
                    return Unauthorized;
                if (string.IsNullOrWhiteSpace(b?.roomName))
                    return Error(400, "ValidationError", "A room needs a name.");
                lock (s.Lock)
                {
                    var source = b.copyRoomId.HasValue ? s.Room(b.copyRoomId.Value.ToString("D")) : null;
                    if (b.copyRoomId.HasValue && source == null)
                        return Error(404, "RoomNotFound", $"No room {b.copyRoomId} to copy.");
                    var unknown = b.createRoomMembers?.FirstOrDefault(m => !s.Accounts.ContainsKey(m.userId?.ToString("D") ?? ""));
                    if (unknown != null)
                        return Error(404, "UserNotFound", $"No user {unknown.userId} to add to the room.");

                    var room = s.NewRoom(b.roomName, a.Id);
                    room.Voip = b.voip;
                    (room.ConfigId, room.ConfigEpochId) = (b.configId, b.configEpochId);
                    AddMembers(room, "user", b.createRoomUsers, p => p.invitee);
                    AddMembers(room, "member", b.createRoomMembers, p => p.userId?.ToString("D"));
                    AddMembers(room, "guest", b.createRoomGuests, p => p.username);
                    AddMembers(room, "group", b.createRoomGroups, p => p.groupId?.ToString("D"));
                    if (source != null)
                        s.CopyObjects(source.Id, room.Id);
                    return Results.Json(new { roomId = room.Id });
                }
            });

            api.MapPost("/room/joincode", async (HttpContext ctx) =>
            {
                var b = await ReadBody<JoinCodeBody>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                if (b == null || s.Room(b.roomId.ToString("D")) == null)
                    return Error(404, "RoomNotFound", $"No room {b?.roomId} for a join code.");
                string code = string.Concat(Enumerable.Range(0, 8).Select(i => (char)('A' + RandomNumberGenerator.GetInt32(26))));
                s.AddJoinCode(code, b.roomId.ToString("D"));
                return Results.Json(new { code });
            });

            api.MapPost("/room/copy", async (HttpContext ctx) => { return await Copy(s, ctx, sourceMustBeTemplate: false, makeTemplate: false); });
            api.MapPost("/room/copy/template", async (HttpContext ctx) => { return await Copy(s, ctx, sourceMustBeTemplate: true, makeTemplate: false); });
            api.MapPost("/room/copy/state", async (HttpContext ctx) => { return await Copy(s, ctx, sourceMustBeTemplate: false, makeTemplate: true); });

            api.MapPost("/room/{roomId}/template/{templateId}/restore", async (HttpContext ctx, string roomId, string templateId) =>
            {
                var b = await ReadBody<RestoreBody>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    RoomRecord room = s.Room(roomId), template = s.Room(templateId);
                    if (room == null || template == null)
                        return Error(404, "RoomNotFound", "The room or the template does not exist.");
                    if (!template.IsTemplate)
                        return Error(400, "NotATemplate", $"Room {templateId} is not a template.");
                    if (b?.copyMetadata == true)
                        CopyMetadata(template, room);
                    if (b?.copyState == true)
                    {
                        s.RemoveObjects(room.Id);
                        s.CopyObjects(template.Id, room.Id);
                    }
                    room.TemplateId = template.Id;
                    return Results.Json(new { _id = room.Id });
                }
            });
        }

        static async Task<IResult> Copy(BackendState s, HttpContext ctx, bool sourceMustBeTemplate, bool makeTemplate)
        {
            var a = s.Caller(ctx);
            var b = await ReadBody<CopyBody>(ctx);
            if (a == null)
                return Unauthorized;
            lock (s.Lock)
            {
                var source = s.Room(b?.srcRoomId?.ToString("D"));
                if (source == null)
                    return Error(404, "RoomNotFound", $"No room {b?.srcRoomId} to copy.");
                if (sourceMustBeTemplate && !source.IsTemplate)
                    return Error(400, "NotATemplate", $"Room {source.Id} is not a template.");
                var copy = s.NewRoom(string.IsNullOrWhiteSpace(b.roomName) ? source.Name : b.roomName, a.Id);
                copy.IsTemplate = makeTemplate;
                if (b.copyMetadata == true)
                    CopyMetadata(source, copy);
                if (b.copyState == true)
                    s.CopyObjects(source.Id, copy.Id);
                if (b.copyTemplateMetadata == true)
                    copy.TemplateId = source.IsTemplate ? source.Id : source.TemplateId;
                return Results.Json(new { _id = copy.Id });
            }
        }

        static void CopyMetadata(RoomRecord from, RoomRecord to)
        {
            to.Voip = from.Voip;
            to.Members = from.Members.Select(m => new RoomMember { Kind = m.Kind, Identity = m.Identity, Inviter = m.Inviter, Roles = m.Roles, Metadata = new Dictionary<string, string>(m.Metadata) }).ToList();
        }

        static void AddMembers(RoomRecord room, string kind, Person[] people, Func<Person, string> identity)
        {
            foreach (var p in people ?? Array.Empty<Person>())
                room.Members.Add(new RoomMember { Kind = kind, Identity = identity(p), Inviter = p.inviter });
        }

        /// <summary>
        /// The request's JSON body, or null when it is missing or not JSON of that shape.
        /// </summary>
        public static async Task<T> ReadBody<T>(HttpContext ctx) where T : class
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
