// Stand-in for the backend's room session endpoints under a room's url (/api/room/{roomId}/...): the room a guest
// token was issued for, joining the room by one of its join codes, the room's join configuration, its members' room
// roles and metadata (each patch entry "key=value"), removing members (by the room's owner or a member with the room
// role "admin") and the room's thumbnail (a base64 PNG, stored under the target asset's name as the work area stores
// a room's thumbnail).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public partial class BackendState
    {
        public readonly Dictionary<string, string> TokenRooms = new Dictionary<string, string>();
        public readonly Dictionary<string, JsonObject> JoinConfigs = new Dictionary<string, JsonObject>();

        /// <summary>
        /// Sets a room's join configuration; configJson is the configuration object (id, guestOptions, instanceOptions ...).
        /// </summary>
        public void SetJoinConfig(string roomId, string configJson)
        {
            lock (Lock) JoinConfigs[roomId] = JsonNode.Parse(configJson).AsObject();
        }
    }

    public class RoomSessionArea : IBackendArea
    {
        record JoinBody(string code);
        record MemberRoles(Guid userId, string[] roles);
        record RolesBody(MemberRoles[] memberPermissions);
        record MetadataBody(Guid userId, string[] updatePatch);
        record RemoveBody(Guid[] userIds);
        record ThumbnailBody(string b64EncodedPng, string targetAsset);

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapGet("/room/{roomId}/roomid", (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.TokenRooms.TryGetValue(ctx.Request.Headers.Authorization.ToString().Substring(7), out var roomId)
                        ? Results.Json(new { roomId })
                        : Error(404, "RoomNotFound", "The token belongs to no room.");
            });

            api.MapPost("/room/{roomId}/joinroombycode", async (HttpContext ctx, string roomId) =>
            {
                var b = await RoomsArea.ReadBody<JoinBody>(ctx);
                var caller = s.Caller(ctx);
                lock (s.Lock)
                {
                    if (b?.code == null || !s.JoinCodeRooms.TryGetValue(b.code, out var codeRoom) || codeRoom != roomId)
                        return Error(404, "JoinCodeNotFound", $"Room {roomId} has no join code '{b?.code}'.");
                    var room = s.Room(roomId);
                    room.Members.Add(caller == null ? new RoomMember { Kind = "guest" } : new RoomMember { Kind = "member", Identity = caller.Id });
                    return Results.Json(new { jc = b.code, room = new { roomId, roomName = room.Name } });
                }
            });

            api.MapGet("/room/{roomId}/joinconfig", (HttpContext ctx, string roomId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.JoinConfigs.TryGetValue(roomId, out var config)
                        ? Results.Text(config.ToJsonString(), "application/json")
                        : Error(404, "JoinConfigNotFound", $"Room {roomId} has no join configuration.");
            });

            api.MapPost("/room/{roomId}/roles", async (HttpContext ctx, string roomId) =>
            {
                var b = await RoomsArea.ReadBody<RolesBody>(ctx);
                return Members(s, ctx, roomId, b?.memberPermissions?.Select(p => p.userId), members =>
                {
                    foreach (var p in b.memberPermissions)
                        members[p.userId].Roles = p.roles ?? Array.Empty<string>();
                    return Results.NoContent();
                });
            });

            api.MapPost("/room/{roomId}/updatemeta", async (HttpContext ctx, string roomId) =>
            {
                var b = await RoomsArea.ReadBody<MetadataBody>(ctx);
                var entries = b?.updatePatch?.Select(e => e.Split('=', 2)).ToArray();
                if (entries == null || entries.Any(e => e.Length != 2))
                    return Error(400, "ValidationError", "The metadata patch needs entries of the form key=value.");
                return Members(s, ctx, roomId, new[] { b.userId }, members =>
                {
                    foreach (var e in entries)
                        members[b.userId].Metadata[e[0]] = e[1];
                    return Results.NoContent();
                });
            });

            api.MapPost("/room/{roomId}/adminremoveuser", async (HttpContext ctx, string roomId) =>
            {
                var b = await RoomsArea.ReadBody<RemoveBody>(ctx);
                var caller = s.Caller(ctx);
                return Members(s, ctx, roomId, b?.userIds, members =>
                {
                    var room = s.Room(roomId);
                    if (room.OwnerId != caller.Id && !room.Members.Any(m => m.Identity == caller.Id && m.Roles.Contains("admin")))
                        return Error(403, "Forbidden", "Only the room's owner or an admin may remove a member.");
                    room.Members.RemoveAll(m => members.Values.Contains(m));
                    return Results.NoContent();
                });
            });

            api.MapPost("/room/{roomId}/thumbnail", async (HttpContext ctx, string roomId) =>
            {
                var b = await RoomsArea.ReadBody<ThumbnailBody>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                byte[] png;
                try
                {
                    png = Convert.FromBase64String(b?.b64EncodedPng ?? "");
                }
                catch (FormatException)
                {
                    return Error(400, "ValidationError", "The thumbnail must be a base64 PNG.");
                }
                lock (s.Lock)
                {
                    if (s.Room(roomId) == null)
                        return NoRoom;
                    s.RemoveStoredFile(s.RoomThumbnails.GetValueOrDefault(roomId));
                    s.RoomThumbnails[roomId] = s.StoreFile(ctx, png, b.targetAsset ?? "thumbnail.png");
                    return Results.NoContent();
                }
            });
        }

        /// <summary>
        /// Runs change on the room's members with these user ids, once the caller, the room and each member are found.
        /// </summary>
        static IResult Members(BackendState s, HttpContext ctx, string roomId, IEnumerable<Guid> userIds, Func<Dictionary<Guid, RoomMember>, IResult> change)
        {
            if (s.Caller(ctx) == null)
                return Unauthorized;
            if (userIds == null)
                return Error(400, "ValidationError", "The request needs the members' user ids.");
            lock (s.Lock)
            {
                var room = s.Room(roomId);
                if (room == null)
                    return NoRoom;
                var members = new Dictionary<Guid, RoomMember>();
                foreach (var id in userIds)
                {
                    var member = room.Members.FirstOrDefault(m => m.Identity == id.ToString("D"));
                    if (member == null)
                        return Error(404, "MemberNotFound", $"User {id} is not a member of room {roomId}.");
                    members[id] = member;
                }
                return change(members);
            }
        }
    }
}
