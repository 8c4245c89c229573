// Stand-in for the backend's user endpoints under "user/": sign-out, invite link tokens, invites of users, guests and
// members to a room (by its join code or its id), avatar, e-mail and user-name changes, and a user's server roles.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;
using static Server.RoomsArea;

namespace Server
{
    public partial class BackendState
    {
        /// <summary>
        /// Invite link tokens by their URL-safe base64 form: the invited user and the room, if any.
        /// </summary>
        public readonly Dictionary<string, (string inviteeId, string roomId)> InviteTokens = new Dictionary<string, (string, string)>();
    }

    public class UserArea : IBackendArea
    {
        record Invitee(string username, string invitingUserUsername, string roomRole, string displayName, Guid? userId, string invitingUser);
        record InviteBody(Invitee[] users, Invitee[] guests, Invitee[] members);
        record AvatarBody(string path, Guid? objectId, string source, string data);
        record AccountChangeBody(string email, string username, string password);
        record RolesBody(string[] addRoles, string[] removeRoles);

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapGet("/user/logout", (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    s.Sessions.Remove(ctx.Request.Headers.Authorization.ToString().Substring("Bearer ".Length));
                return Results.NoContent();
            });

            api.MapPost("/user/invite", async (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var form = await ctx.Request.ReadFormAsync();
                string inviteeId = form["inviteeId"], roomId = form["roomId"];
                lock (s.Lock)
                {
                    if (inviteeId == null || !s.Accounts.ContainsKey(inviteeId))
                        return Error(404, "UserNotFound", $"No user {inviteeId} to invite.");
                    if (roomId != null && s.Room(roomId) == null)
                        return Error(404, "RoomNotFound", $"No room {roomId} to invite to.");
                    var token = Guid.NewGuid();
                    s.InviteTokens[Convert.ToBase64String(token.ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_')] = (inviteeId, roomId);
                    return Results.Json(new { token });
                }
            });

            api.MapGet("/user/invite/{token}/meta", (string token) =>
            {
                lock (s.Lock)
                    return s.InviteTokens.TryGetValue(token, out var invite)
                        ? Results.Json(new { roomId = invite.roomId })
                        : Error(404, "InviteNotFound", "The invite token is unknown.");
            });

            // "user/invite/{joinCode}" or "user/invite/comm_room_{roomId}"
            api.MapPost("/user/invite/{target}", async (HttpContext ctx, string target) =>
                await Invite(s, ctx, target, b => b?.users, "user", p => p.username, p => p.invitingUserUsername));

            api.MapPost("/user/invite/{joinCode}/guests", async (HttpContext ctx, string joinCode) =>
                await Invite(s, ctx, joinCode, b => b?.guests, "guest", p => p.displayName, p => null));

            api.MapPost("/user/invite/member/{target}", async (HttpContext ctx, string target) =>
                await Invite(s, ctx, target, b => b?.members, "member", p => p.userId?.ToString("D"), p => p.invitingUser));

            api.MapMethods("/user/meta/avatar", new[] { "PATCH" }, async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                var b = await ReadBody<AvatarBody>(ctx);
                if (a == null)
                    return Unauthorized;
                if (b?.source == null)
                    return Error(400, "ValidationError", "An avatar selection is required.");
                lock (s.Lock)
                    return Results.Json(new { token = s.IssueToken(a.Id, TimeSpan.FromHours(12)) });
            });

            api.MapMethods("/user/meta/email", new[] { "PATCH" }, async (HttpContext ctx) =>
            {
                return await ChangeAccount(s, ctx, b => b.email, (a, email) =>
                    s.FindByEmail(email) is Account other && other != a ? Error(409, "EmailTaken", $"An account for {email} exists already.") : null, (a, email) => a.Email = email);
            });

            api.MapMethods("/user/username", new[] { "PATCH" }, async (HttpContext ctx) => { return await ChangeAccount(s, ctx, b => b.username, (a, name) => null, (a, name) => a.ScreenName = name); });

            api.MapPut("/user/roles/{userId}", async (HttpContext ctx, string userId) =>
            {
                var b = await ReadBody<RolesBody>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    if (!s.Accounts.TryGetValue(userId, out var user))
                        return Error(404, "UserNotFound", $"No user has the id '{userId}'.");
                    var unknown = b?.addRoles?.FirstOrDefault(id => s.Roles.All(r => r.Id != id));
                    if (unknown != null)
                        return Error(404, "RoleNotFound", $"No role has the id '{unknown}'.");
                    user.Roles.UnionWith(b?.addRoles ?? Array.Empty<string>());
                    user.Roles.ExceptWith(b?.removeRoles ?? Array.Empty<string>());
                    return Results.NoContent();
                }
            });
        }

        /// <summary>
        /// Adds the invited people to the room the target names (a join code, or "comm_room_" and the room id) as
        /// members of that kind with their room role; answers with the room id.
        /// </summary>
        static async Task<IResult> Invite(BackendState s, HttpContext ctx, string target, Func<InviteBody, Invitee[]> people, string kind,
            Func<Invitee, string> identity, Func<Invitee, string> inviter)
        {
            var b = await ReadBody<InviteBody>(ctx);
            if (s.Caller(ctx) == null)
                return Unauthorized;
            lock (s.Lock)
            {
                bool byId = target.StartsWith("comm_room_");
                var room = byId ? s.Room(target.Substring("comm_room_".Length)) : s.Room(s.JoinCodeRooms.GetValueOrDefault(target));
                if (room == null)
                    return byId ? Error(404, "RoomNotFound", $"No room {target}.") : Error(404, "JoinCodeNotFound", $"No room has the join code '{target}'.");
                var invited = people(b) ?? Array.Empty<Invitee>();
                var unknown = kind == "member" ? invited.FirstOrDefault(p => !s.Accounts.ContainsKey(identity(p) ?? "")) : null;
                if (unknown != null)
                    return Error(404, "UserNotFound", $"No user {unknown.userId} to add to the room.");
                foreach (var p in invited)
                    room.Members.Add(new RoomMember { Kind = kind, Identity = identity(p), Inviter = inviter(p), Roles = p.roomRole == null ? Array.Empty<string>() : new[] { p.roomRole } });
                return byId ? Results.Json(new { _id = room.Id }) : Results.Json(new { roomId = room.Id });
            }
        }

        /// <summary>
        /// Sets the value the body names on the caller's account once its password matches and the value is
        /// given and allowed.
        /// </summary>
        static async Task<IResult> ChangeAccount(BackendState s, HttpContext ctx, Func<AccountChangeBody, string> value,
            Func<Account, string, IResult> refusal, Action<Account, string> set)
        {
            var a = s.Caller(ctx);
            var b = await ReadBody<AccountChangeBody>(ctx);
            if (a == null)
                return Unauthorized;
            lock (s.Lock)
            {
                if (!s.PasswordMatches(a, b?.password))
                    return Error(403, "WrongPassword", "The password is wrong.");
                string v = value(b);
                if (string.IsNullOrWhiteSpace(v))
                    return Error(400, "ValidationError", "A new value is required.");
                if (refusal(a, v) is IResult refused)
                    return refused;
                set(a, v);
                return Results.NoContent();
            }
        }
    }
}
