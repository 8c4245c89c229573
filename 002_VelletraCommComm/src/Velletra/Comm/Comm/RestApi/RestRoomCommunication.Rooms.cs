/*
 * Builds room requests from the caller's arguments and posts them through the base's Client with
 * the token Ct. Every call is wrapped in Run, so a failure comes back as a Result instead of a
 * throw. CreateRoom turns its tuple lists into arrays of REST rows. The three copy calls share
 * Copy and differ only in their path, and RestoreTemplateRoom puts both ids into the path. The
 * nested classes shape join-configuration options and a join code's guest list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using Velletra.Comm.Common.RestDataModels;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The room calls of IRestRoomCommunication: each posts its request under "room" and passes on the server's
    /// answer or error; an exception, also one building the request, becomes a failed Result.
    /// </summary>
    public partial class RestRoomCommunication : RestCommunicationBase
    {
        /// <summary>
        /// Ct, which every post here passes on, is the token given to this constructor; the default
        /// token is never cancelled.
        /// </summary>
        public RestRoomCommunication(RestApiEndpoint endpoint, CancellationToken ct = default) : base(endpoint, ct) { }

        public Task<Result<RoomIdResp>> CreateRoom(string roomName, Guid? configId, Guid? configEpochId, string voipProvider,
            List<(string invitee, string inviter)> invitees, List<(Guid userId, string inviter)> members,
            List<(string username, string inviter)> guests, List<(Guid groupId, string inviter)> groupInvitees, Guid? copyRoomId = null)
        {
            var request = new CreateRoomRequest
            {
                roomName = roomName,
                voip = voipProvider,
                copyRoomId = copyRoomId,
                configId = configId,
                configEpochId = configEpochId,
                createRoomUsers = invitees?.Select(i => new CreateRoomUsersRest { invitee = i.invitee, inviter = i.inviter }).ToArray(),
                createRoomMembers = members?.Select(m => new CreateRoomMembersRest { userId = m.userId, inviter = m.inviter }).ToArray(),
                createRoomGuests = guests?.Select(g => new CreateRoomGuestsRest { username = g.username, inviter = g.inviter }).ToArray(),
                createRoomGroups = groupInvitees?.Select(g => new CreateRoomGroupsRest { groupId = g.groupId, inviter = g.inviter }).ToArray()
            };
            return Run(() => Client.Post<CreateRoomRequest, RoomIdResp>("room", request, Ct));
        }

        /// <summary>
        /// Guid.Parse runs inside the lambda, so a roomId that is null or not a GUID ends as a
        /// failed Result from Run rather than a throw.
        /// </summary>
        public Task<Result<JoinCodeCreation>> CreateJoinCode(string roomId, Guid? configId, Guid? configEpochId) =>
            Run(() => Client.Post<JoinCodeRequest, JoinCodeCreation>("room/joincode", new JoinCodeRequest { roomId = Guid.Parse(roomId), configId = configId, configEpochId = configEpochId }, Ct));

        /// <summary>
        /// On all three copy paths the flags and the name go into the body unchanged; only the
        /// route differs.
        /// </summary>
        public Task<Result<CommIdResult>> CopyExistingRoom(Guid? srcRoomId, bool copyMetadata, bool copyState, bool copyTemplateMetadata, string roomName) =>
            Copy("room/copy", srcRoomId, copyMetadata, copyState, copyTemplateMetadata, roomName);

        public Task<Result<CommIdResult>> CopyTemplateRoom(Guid? srcRoomId, bool copyMetadata, bool copyState, bool copyTemplateMetadata, string roomName) =>
            Copy("room/copy/template", srcRoomId, copyMetadata, copyState, copyTemplateMetadata, roomName);

        public Task<Result<CommIdResult>> CopyStateRoom(Guid? srcRoomId, bool copyMetadata, bool copyState, bool copyTemplateMetadata, string roomName) =>
            Copy("room/copy/state", srcRoomId, copyMetadata, copyState, copyTemplateMetadata, roomName);

        /// <summary>
        /// Both ids go into the route, formatted by ToDashedString; the body carries only the two
        /// copy flags, not copyTemplateMetadata or a name as Copy's body does.
        /// </summary>
        public Task<Result<CommIdResult>> RestoreTemplateRoom(Guid roomId, Guid templateId, bool copyMetadata, bool copyState) =>
            Run(() => Client.Post<TemplatizeRoomRequest, CommIdResult>($"room/{roomId.ToDashedString()}/template/{templateId.ToDashedString()}/restore",
                new TemplatizeRoomRequest { copyMetadata = copyMetadata, copyState = copyState }, Ct));

        Task<Result<CommIdResult>> Copy(string path, Guid? srcRoomId, bool copyMetadata, bool copyState, bool copyTemplateMetadata, string roomName) =>
            Run(() => Client.Post<CopyRoomRequest, CommIdResult>(path, new CopyRoomRequest
            {
                srcRoomId = srcRoomId,
                copyMetadata = copyMetadata,
                copyState = copyState,
                copyTemplateMetadata = copyTemplateMetadata,
                roomName = roomName
            }, Ct));

        /// <summary>
        /// Runs the call and returns its Oper&lt;T&gt; as the Result&lt;T&gt;. Any exception,
        /// OperationCanceledException included, is handed to Result&lt;T&gt;.ProcessException
        /// instead.
        /// </summary>
        static async Task<Result<T>> Run<T>(Func<Task<Oper<T>>> call)
        {
            try
            {
                // The await has to stay inside try: returning the task unawaited would let a fault
                // of that task escape the catch.
                return await call();
            }
            catch (Exception e)
            {
                return Result<T>.ProcessException(e);
            }
        }

        public class JoinConfigGuestOptions
        {
            /// <summary>
            /// Has migrated to the connectivity config.
            /// </summary>
            public bool? allowReconnectJoins { get; set; }
            public bool? allowAnonymousGuestJoins { get; set; }

            public InviteDataMaterializationOptions? inviteTypesReceivable { get; set; }
        }

        public class JoinConfigInstanceOptions
        {
            public RoomMetadataState_Packed? minimumMetadataState { get; set; }
            public int? maxPeeredClients { get; set; }
        }

        /// <summary>
        /// A join code's guest list, where each guest is given only by a display name.
        /// </summary>
        public class InviteGuestsToJoinCodeRequest
        {
            public Guest[] guests;

            public class Guest
            {
                public string displayName;
            }
        }
    }
}
