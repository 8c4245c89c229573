/*
 * Declares the room operations, which are creating rooms and join codes, copying rooms and
 * restoring them from templates, and defines the JSON request and response shapes they exchange.
 * Almost every field carries an explicit JsonPropertyName, which ties each C# name to its wire
 * name. Nullable Guid and bool fields let a request send null instead of Guid.Empty or false.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using Velletra.Comm.Common.RestDataModels;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    public partial interface IRestRoomCommunication
    {
        /// <summary>
        /// Creates a room and fills its access lists in one call. Each invitee, member, guest and
        /// group entry is paired with an inviter string, and copyRoomId optionally names an
        /// existing room to copy.
        /// </summary>
        Task<Result<RoomIdResp>> CreateRoom(
            string roomName,
            Guid? configId,
            Guid? configEpochId,
            string voipProvider,
            List<(string invitee, string inviter)> invitees,
            List<(Guid userId, string inviter)> members,
            List<(string username, string inviter)> guests,
            List<(Guid groupId, string inviter)> groupInvitees,
            Guid? copyRoomId = null);

        /// <summary>
        /// Creates a join code for roomId, optionally tied to a config and a config epoch; roomId
        /// is a string here, not a Guid.
        /// </summary>
        Task<Result<JoinCodeCreation>> CreateJoinCode(string roomId, Guid? configId, Guid? configEpochId);

        /// <summary>
        /// CopyExistingRoom, CopyTemplateRoom and CopyStateRoom share one parameter list, and the
        /// three flags choose whether metadata, state and template metadata are copied.
        /// </summary>
        Task<Result<CommIdResult>> CopyExistingRoom(
            Guid? srcRoomId,
            bool copyMetadata,
            bool copyState,
            bool copyTemplateMetadata,
            string roomName);

        Task<Result<CommIdResult>> CopyTemplateRoom(
            Guid? srcRoomId,
            bool copyMetadata,
            bool copyState,
            bool copyTemplateMetadata,
            string roomName);

        Task<Result<CommIdResult>> CopyStateRoom(
            Guid? srcRoomId,
            bool copyMetadata,
            bool copyState,
            bool copyTemplateMetadata,
            string roomName);

        /// <summary>
        /// Restores roomId from templateId; only the metadata and state flags apply, with no
        /// template metadata flag.
        /// </summary>
        Task<Result<CommIdResult>> RestoreTemplateRoom(
            Guid roomId,
            Guid templateId,
            bool copyMetadata,
            bool copyState);
    }

    public partial class RestRoomCommunication : IRestRoomCommunication
    {
        /// <summary>
        /// roomId is nullable, so a response without it deserializes to null rather than
        /// Guid.Empty.
        /// </summary>
        public sealed class RoomIdResp
        {
            [JsonPropertyName("roomId")]
            public Guid? roomId;
        }

        public sealed class UpdateRoomMemberMetadataRequest
        {
            [JsonPropertyName("userId")] public Guid userId;

            [JsonPropertyName("roomId")] public Guid roomId;

            [JsonPropertyName("updatePatch")] public string[] updatePatch;
        }

        /// <summary>
        /// Holds an array of user ids, so one request can remove several users at once.
        /// </summary>
        public sealed class RemoveUserFromRoomRequest
        {
            [JsonPropertyName("userIds")] public Guid[] userIds;
        }

        /// <summary>
        /// The only request type here without JsonPropertyName attributes, so under default
        /// serializer options its field names, including MemberPermissions with its capital M, go
        /// on the wire exactly as written.
        /// </summary>
        public class UpdateMemberRolesRequest
        {
            public string[] addRoles;
            public string[] removeRoles;
            public IndividualMemberRolePermissions[] MemberPermissions;
        }

        /// <summary>
        /// Join code body in which the config ids are optional and metadata and systemMetadata are
        /// raw strings.
        /// </summary>
        public sealed class JoinCodeRequest
        {
            [JsonPropertyName("roomId")] public Guid roomId;

            [JsonPropertyName("configId")] public Guid? configId;

            [JsonPropertyName("configEpochId")] public Guid? configEpochId;

            [JsonPropertyName("metadata")] public string metadata;

            [JsonPropertyName("systemMetadata")] public string systemMetadata;
        }

        public sealed class JoinCodeData
        {
            [JsonPropertyName("code")]
            public string code;
        }

        /// <summary>
        /// copyRoomId, configId and configEpochId are nullable and are sent as null when left
        /// unset; the four user, member, guest and group arrays match the four lists of CreateRoom.
        /// </summary>
        public sealed class CreateRoomRequest
        {
            [JsonPropertyName("roomName")] public string roomName;
            [JsonPropertyName("type")] public string type;
            [JsonPropertyName("userArgs")] public string[] userArgs;
            [JsonPropertyName("createRoomUsers")] public CreateRoomUsersRest[] createRoomUsers;
            [JsonPropertyName("createRoomMembers")] public CreateRoomMembersRest[] createRoomMembers;
            [JsonPropertyName("createRoomGuests")] public CreateRoomGuestsRest[] createRoomGuests;
            [JsonPropertyName("createRoomGroups")] public CreateRoomGroupsRest[] createRoomGroups;
            [JsonPropertyName("voip")] public string voip;
            [JsonPropertyName("copyRoomId")] public Guid? copyRoomId;
            [JsonPropertyName("configId")] public Guid? configId;
            [JsonPropertyName("configEpochId")] public Guid? configEpochId;
        }

        /// <summary>
        /// Join config body; roomId is nullable, and options, metadata and systemMetadata are sent
        /// alongside it.
        /// </summary>
        public sealed class JoinConfigCreationRequest
        {
            [JsonPropertyName("roomId")] public Guid? roomId;
            [JsonPropertyName("options")] public JoinConfigCreationRequestRoomOptions options;
            [JsonPropertyName("metadata")] public string metadata;
            [JsonPropertyName("systemMetadata")] public string systemMetadata;
        }

        #region Room Copying
        /// <summary>
        /// Every field is nullable, unlike in TemplatizeRoomRequest, so a copy request can send any
        /// flag as null instead of false.
        /// </summary>
        public sealed class CopyRoomRequest
        {
            [JsonPropertyName("srcRoomId")] public Guid? srcRoomId;
            [JsonPropertyName("copyMetadata")] public bool? copyMetadata;
            [JsonPropertyName("copyState")] public bool? copyState;
            [JsonPropertyName("copyTemplateMetadata")] public bool? copyTemplateMetadata;
            [JsonPropertyName("roomName")] public string roomName;
        }

        /// <summary>
        /// Plain bools, so both flags are always sent and a flag left unset goes out as false.
        /// </summary>
        public sealed class TemplatizeRoomRequest
        {
            [JsonPropertyName("copyMetadata")] public bool copyMetadata;
            [JsonPropertyName("copyState")] public bool copyState;
        }
        #endregion

        public sealed class SignupRequest
        {
            [JsonPropertyName("username")] public readonly string username;

            [JsonPropertyName("password")] public readonly string password;

            [JsonPropertyName("safeSerializedData")]
            public readonly string safeSerializedData;
        }

        /// <summary>
        /// Join code response holding the code under the JSON key jc, the room's id and name, and
        /// the join configuration.
        /// </summary>
        public sealed class JoinCodeResponseData
        {
            [JsonPropertyName("jc")] public string jc;

            [JsonPropertyName("room")] public JoinCodeRoomData room;

            [JsonPropertyName("config")] public JoinConfigResponseData config;

            /// <summary>
            /// roomId is a string here, not a Guid as in the request types.
            /// </summary>
            public sealed class JoinCodeRoomData
            {
                [JsonPropertyName("roomId")] public string roomId;
                [JsonPropertyName("roomName")] public string roomName;
            }
        }

        /// <summary>
        /// The ids are strings, and the options are kept in separate objects for the room, for
        /// guests and for instances.
        /// </summary>
        public sealed class JoinConfigResponseData
        {
            [JsonPropertyName("id")] public string id;
            [JsonPropertyName("epochId")] public string epochId;
            [JsonPropertyName("options")] public JoinConfigResponseRoomOptions options;
            [JsonPropertyName("guestOptions")] public JoinConfigGuestOptions guestOptions;
            [JsonPropertyName("instanceOptions")] public JoinConfigInstanceOptions instanceOptions;
        }

        #region Thumbnail Requests
        public sealed class UploadRoomThumbnailRequest
        {
            [JsonPropertyName("thumbnailObjectId")] public string thumbnailObjectId;
            [JsonPropertyName("b64EncodedPng")] public string b64EncodedPng;
            [JsonPropertyName("targetAsset")] public string targetAsset;
        }
        #endregion

        #region Invitee Requests
        public sealed class IsGuestInC2ctRequest
        {
            [JsonPropertyName("roomId")] public readonly string roomId;
        }

        /// <summary>
        /// Batch of invitations. Each Invitee names the invited user and the inviting user by
        /// username and carries a room role and metadata.
        /// </summary>
        public sealed class InviteUserRequest
        {
            [JsonPropertyName("users")] public Invitee[] users;

            public sealed class Invitee
            {
                [JsonPropertyName("username")] public string username;

                [JsonPropertyName("invitingUserUsername")] public string invitingUserUsername;

                [JsonPropertyName("roomRole")] public string roomRole;

                [JsonPropertyName("metadata")] public string metadata;
            }
        }

        /// <summary>
        /// Member counterpart of InviteUserRequest; a member can be identified by the nullable
        /// userId as well as by username.
        /// </summary>
        public sealed class InviteMemberRequest
        {
            [JsonPropertyName("members")] public Member[] members;

            public sealed class Member
            {
                [JsonPropertyName("userId")] public Guid? userId;

                [JsonPropertyName("username")] public string username;

                [JsonPropertyName("invitingUser")] public string invitingUser;

                [JsonPropertyName("roomRole")] public string roomRole;

                [JsonPropertyName("metadata")] public string metadata;
            }
        }
        #endregion
    }
}
