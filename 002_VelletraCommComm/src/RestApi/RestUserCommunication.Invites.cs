/*
 * Builds invitation requests under "user/invite" and sends them through Client, turning each
 * operation's Ok(out error) check into a Result that carries either the value or the
 * passed-through error. GetInviteLinkToken posts a form-style string body, and ValidateInviteToken
 * reads an invite's metadata by its encoded token. The join-code calls escape the code into the
 * path. The room calls address "comm_room_" followed by the dashed room id. GetInviteLinkToken and
 * ValidateInviteToken pass Ct, while the four invite posts are made without it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    partial class RestUserCommunication
    {
        public async Task<Result<InviteLinkToken>> GetInviteLinkToken(Guid inviteeId, Guid? roomId)
        {
            // For example, "inviteeId=<dashed id>" becomes "inviteeId=<dashed id>&roomId=<dashed
            // id>" only when roomId has a value.
            var body = $"inviteeId={inviteeId.ToDashedString()}";
            if (roomId.HasValue)
                body += $"&roomId={roomId.Value.ToDashedString()}";

            const string Url = "user/invite";
            var stringContent = Client.RequestContentFromString(body);

            var postOper = await Client.Post<InviteLinkToken>(Url, stringContent, Ct);

            return postOper.Ok(out var error) ? Result<InviteLinkToken>.Success(postOper.Value)
                : Result<InviteLinkToken>.PassError(error);
        }

        public async Task<Result<RedeemConfiguration>> ValidateInviteToken(Guid inviteToken)
        {
            // The token is encoded by Url64coding.EncodeGuid and sent as one path segment before
            // "/meta".
            var b64Encoded = Url64coding.EncodeGuid(inviteToken);

            var getOper = await Client.GetObject<RedeemConfiguration>($"user/invite/{b64Encoded}/meta", Ct);

            return getOper.Ok(out var error) ? Result<RedeemConfiguration>.Success(getOper.Value)
                : Result<RedeemConfiguration>.PassError(error);
        }

        public async Task<Result<RestRoomCommunication.RoomIdResp>> InviteUsersToJoinCode(List<string> usernames, string joinCode)
        {
            // Makes one Invitee per username, in list order, with every other field null; an empty
            // list posts an empty array.
            var request = new InviteUserRequest.Invitee[usernames.Count];

            for (var i = 0; i < usernames.Count; ++i)
            {
                request[i] = (new InviteUserRequest.Invitee()
                {
                    username = usernames[i],
                    invitingUserUsername = null,
                    roomRole = null,
                    metadata = null,
                });
            }

            var ret = new InviteUserRequest()
            {
                users = request
            };

            // EscapeDataString keeps the code as a single path segment, so a code "a/b" is sent as
            // "a%2Fb".
            var inviteOper = await Client.Post<InviteUserRequest, RestRoomCommunication.RoomIdResp>($"user/invite/{Uri.EscapeDataString(joinCode)}", ret);

            return inviteOper.Ok(out var error)
                ? Result<RestRoomCommunication.RoomIdResp>.Success(inviteOper.Value)
                : Result<RestRoomCommunication.RoomIdResp>.PassError(error);
        }

        public async Task<Result<RestRoomCommunication.RoomIdResp>> InviteGuestsToJoinCode(List<string> usernames, string joinCode)
        {
            var request = new InviteGuestsToJoinCodeRequest.Guest[usernames.Count];

            for (var i = 0; i < usernames.Count; ++i)
            {
                // Each name is sent as a guest display name, not as a username.
                request[i] = (new InviteGuestsToJoinCodeRequest.Guest()
                {
                    displayName = usernames[i]
                });
            }

            var ret = new InviteGuestsToJoinCodeRequest()
            {
                guests = request
            };

            var inviteOper = await Client.Post<InviteGuestsToJoinCodeRequest, RoomIdResp>($"user/invite/{Uri.EscapeDataString(joinCode)}/guests", ret);

            return inviteOper.Ok(out var error)
                ? Result<RestRoomCommunication.RoomIdResp>.Success(inviteOper.Value)
                : Result<RestRoomCommunication.RoomIdResp>.PassError(error);
        }

        public async Task<Result<CommIdResult>> InviteUsersToRoom(Dictionary<string,List<string>> users, Guid roomId)
        {
            // The array is sized to the dictionary's count, and i tracks the slot as foreach
            // enumerates the entries.
            var request = new InviteUserRequest.Invitee[users.Count];

            var i = 0;
            foreach (var user in users)
            {
                // A role is sent only when exactly one is listed, so ["editor"] gives "editor",
                // while an empty list or ["a","b"] gives null.
                request[i] = (new InviteUserRequest.Invitee()
                {
                    username = user.Key,
                    invitingUserUsername = null,
                    roomRole = user.Value.Count == 1 ? user.Value[0] : null,
                    metadata = null,
                });

                ++i;
            }

            var ret = new InviteUserRequest()
            {
                users = request
            };

            // For example, the path becomes "user/invite/comm_room_<dashed room id>".
            var inviteOper = await Client.Post<InviteUserRequest, CommIdResult>($"user/invite/comm_room_{roomId.ToDashedString()}", ret);

            return inviteOper.Ok(out var error)
                ? Result<CommIdResult>.Success(inviteOper.Value)
                : Result<CommIdResult>.PassError(error);
        }

        public async Task<Result<CommIdResult>> InviteMembersToRoom(Dictionary<string, List<MemberForInvite>> members, Guid roomId)
        {
            var request = new InviteMemberRequest.Member[members.Count];

            var i = 0;
            foreach (var user in members)
            {
                request[i] = (new InviteMemberRequest.Member()
                {
                    userId = user.Key.StringToGuidN(),
                    username = null,
                    invitingUser = null,
                    roomRole = user.Value.Count == 1 ? user.Value[0].roomRole : null,
                    metadata = null,
                });

                ++i;
            }

            var ret = new InviteMemberRequest()
            {
                members = request
            };

            var inviteOper = await Client.Post<InviteMemberRequest, CommIdResult>($"user/invite/member/comm_room_{roomId.ToDashedString()}", ret);

            return inviteOper.Ok(out var error)
                ? Result<CommIdResult>.Success(inviteOper.Value)
                : Result<CommIdResult>.PassError(error);
        }
    }
}
