using Velletra.Base;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using static Velletra.Comm.Comm.RestApi.RestContentCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestRoomCommunication
    {
        public class CreateRoomRequest
        {
            public string roomName { get; set; }
            public RoomMetadataRestCommon roomPublicMetadata { get; set; }
            public RoomMetadataRestAdmin roomPrivateMetadata { get; set; }
            public JoinConfigCreationRequest joinConfig { get; set; }
        }

        public class JoinConfigCreationRequest
        {
            public string? webViewUrl { get; set; }
            public string? webTemplateName { get; set; }
            public string? previewImage { get; set; }

            public ConfigGuestOptions guestOptions { get; set; }
            public ConfigInstanceOptions instanceOptions { get; set; }

            public DateTime? joinStartTime { get; set; }
            public DateTime? joinEndTime { get; set; }
        }

        public class CopyRoomRequest
        {
            public string roomName { get; set; }
            public string sourceRoomId { get; set; }
            public Dictionary<string,string> labels { get; set; }
            /// <summary>
            /// copyJoinConfig holds one nullable flag per join-config field, while joinConfig
            /// carries full values. Both can be set on the same request.
            /// </summary>
            public JoinConfigCopyRequest copyJoinConfig { get; set; }
            public JoinConfigCreationRequest joinConfig { get; set; }
            public bool? hydrateProps { get; set; }
            public Dictionary<string, string> propCopyLabelFilter { get; set; }
            public bool? recursiveDuplicates { get; set; }
            public string roomContentId { get; set; }
        }

        /// <summary>
        /// Mirrors the fields of JoinConfigCreationRequest as bool? flags and adds four allow*
        /// flags that it has no direct field for. A null flag is written as JSON null.
        /// </summary>
        public class JoinConfigCopyRequest
        {
            public bool? webViewUrl { get; set; }
            public bool? webTemplateName { get; set; }
            public bool? previewImage { get; set; }
            public bool? guestOptions { get; set; }
            public bool? instanceOptions { get; set; }
            public bool? joinStartTime { get; set; }
            public bool? joinEndTime { get; set; }
            public bool? allowUserJoins { get; set; }
            public bool? allowGuestJoins { get; set; }
            public bool? allowAnonymousGuestJoins { get; set; }
            public bool? allowReconnectJoins { get; set; }
        }


        public class TemplatizeRoomRequest
        {
            public string templateName { get; set; }
            public string description { get; set; }
            public string sourceRoomId { get; set; }
            public Dictionary<string, string> labels { get; set; }
            public Dictionary<string, string> propCopyLabelFilter { get; set; }
            public bool? recursiveDuplicates { get; set; }
            public string roomContentId { get; set; }
            public Dictionary<string, string> metadata { get; set; }
        }


        public class JoinCodeResponseData
        {
            public JoinCodeRoomData data { get; set; }

            public class JoinCodeRoomData
            {
                public string organization { get; set; }
                public string roomId { get; set; }
                public string roomName { get; set; }
                public string joinCode { get; set; }
                public string gateMode { get; set; }
                public string joinMode { get; set; }
                /// <summary>
                /// maxSessions is a string, so the response must carry it as a JSON string. A JSON
                /// number does not read into a string property by default.
                /// </summary>
                public string maxSessions { get; set; }
            }
        }

        public class JoinConfigResponseData
        {
            public string? id { get; set; }

            public string? webViewUrl { get; set; }

            public string? webTemplateName { get; set; }

            public string? previewImage { get; set; }

            public JoinConfigGuestOptions guestOptions { get; set; }
            public JoinConfigInstanceOptions instanceOptions { get; set; }

            public DateTime? joinStartTime { get; set; }
            public DateTime? joinEndTime { get; set; }
        }

        /// <summary>
        /// Every member is nullable, so a field missing from the response reads as null and can be
        /// told apart from an explicit false.
        /// </summary>
        public class JoinConfigGuestOptions
        {
            /// <summary>
            /// Has migrated to the connectivity config.
            /// </summary>
            public bool? allowReconnectJoins { get; set; }
            public bool? allowAnonymousGuestJoins { get; set; }

            public InviteDataMaterializationOptions? inviteTypesReceivable { get; set; }
        }

        /// <summary>
        /// Both members are nullable, so an absent value reads as null rather than as a default
        /// enum member or zero.
        /// </summary>
        public class JoinConfigInstanceOptions
        {
            public RoomMetadataState_Packed? minimumMetadataState { get; set; }
            public int? maxPeeredClients { get; set; }
        }

        public class JoinCodeRequest
        {
            public string joinCode { get; set; }
        }

        public class JoinCodeData
        {
            public Dictionary<string, object> clientContext { get; set; }
        }


        public class RoomIdResp
        {
            /// <summary>
            /// The name is lower-case "roomid", but the case-insensitive reader also accepts
            /// "roomId" or "RoomId".
            /// </summary>
            public string? roomid { get; set; }
        }

        public class InviteUserRequest
        {
            /// <summary>
            /// Required, email or display name of the desired invitee
            /// </summary>
            public Invitee[] invitees { get; set; }


            /// <summary>
            /// Optional, text displayed along with the invite
            /// </summary>
            public string message { get; set; }


            /// <summary>
            /// Optional, if specified, will make users join using this code rather than just the room ID and the server settings
            /// </summary>
            public string overrideJoinCode { get; set; }


            /// <summary>
            /// Optional, if specified, the URL to navigate to
            /// Substitutions are:
            /// {recipient}
            /// {roomid}
            /// {joincode}
            /// </summary>
            public string destinationUrl { get; set; }

            /// <summary>
            /// Struct is what gets sent to the server to drive emails
            /// invitee.email
            /// invitee.name
            /// </summary>
            public class Invitee
            {
                /// <summary>
                /// Required, the email address to send the invitation to
                /// </summary>
                public string email { get; set; }


                /// <summary>
                /// Optional, the display name to use in the email opening
                /// </summary>
                public string name { get; set; }
            }

        }

        /// <summary>
        /// Posts to the same /invite path as InviteUsers. The body differs in carrying a "members"
        /// array of memberId entries instead of "invitees" with email addresses.
        /// </summary>
        public class InviteMemberRequest
        {
            /// <summary>
            /// Required, email or display name of the desired invitee
            /// </summary>
            public Member[] members { get; set; }


            /// <summary>
            /// Optional, text displayed along with the invite
            /// </summary>
            public string message { get; set; }


            /// <summary>
            /// Optional, if specified, will make users join using this code rather than just the room ID and the server settings
            /// </summary>
            public string overrideJoinCode { get; set; }


            /// <summary>
            /// Optional, if specified, the URL to navigate to
            /// Substitutions are:
            /// {recipient}
            /// {roomid}
            /// {joincode}
            /// </summary>
            public string destinationUrl { get; set; }

            /// <summary>
            /// Struct is what gets sent to the server to drive emails
            /// </summary>
            public class Member
            {
                /// <summary>
                /// Required, the email address to send the invitation to
                /// </summary>
                public string memberId { get; set; }


                /// <summary>
                /// Optional, the display name to use in the email opening
                /// </summary>
                public string name { get; set; }
            }
        }

        /// <summary>
        /// Sends room invitations to the given invitees
        /// </summary>
        /// <param name="jwt"></param>
        /// <param name="invitees"></param>
        /// <param name="message"></param>
        /// <param name="overrideJoinCode"></param>
        /// <param name="destinationUrl"></param>
        /// <returns></returns>
        public async Task<ErrorInfo> InviteUsers(string jwt, InviteUserRequest.Invitee[] invitees, string message, string overrideJoinCode, string destinationUrl)
        {
            try
            {
                var request = new InviteUserRequest
                {
                    invitees = invitees,
                    message = message,
                    overrideJoinCode = overrideJoinCode,
                    destinationUrl = destinationUrl
                };

                var response = await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/invite", DataMarshalType.Json, HTTPMethodType.POST, null);

                return response;
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public async Task<ErrorInfo> InviteMembers(string jwt, InviteMemberRequest.Member[] members, string message, string overrideJoinCode, string destinationUrl)
        {
            try
            {
                var request = new InviteMemberRequest
                {
                    members = members,
                    message = message,
                    overrideJoinCode = overrideJoinCode,
                    destinationUrl = destinationUrl
                };

                return await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/invite", DataMarshalType.Json, HTTPMethodType.POST, null);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public class UpdateMemberRolesRequest
        {
            public IndividualMemberRolePermissions[] MemberPermissions { get; set; }
        }

        public class UpdateRoomMemberMetadataRequest
        {
            public string MetadataKey { get; set; }
            public string MetadataValue { get; set; }
        }

        public class RemoveUserFromRoomRequest
        {
            public string ClientId { get; set; }
        }
    }
}
