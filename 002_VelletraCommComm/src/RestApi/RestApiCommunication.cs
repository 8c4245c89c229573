/*
 * Defines the data shapes exchanged with the REST API: error payloads, id and token results, room
 * metadata in user and admin forms, and member, session and avatar records. An error body is
 * deserialized into ErrorInfoSerializable and then wrapped in ErrorInfo, an exception that can be
 * thrown, formatted, prefixed with context or written to a binary stream. RoomMetadataRest
 * translates its roomAccess string to and from an enum and can copy itself. Most types are plain
 * public-field classes, filled by JSON binding.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Velletra.Comm.Comm.RestApi
{
	public class ErrorIssue
	{
		public string code;
		public string message;
		public string path;
		public override string ToString()
		{
			// Formats one issue as, for example, "too_short : Name is too short @ name".
			return code + " : " + message + " @ " + path;
		}
	}
	/// <summary>
	/// Wire shape of an error body. Its httpStatus becomes ErrorInfo.status unless the caller
	/// supplies the actual response status.
	/// </summary>
	public class ErrorInfoSerializable
	{
		public int httpStatus;
		public string code;
		public string message;
		public string additionalData;
		public ErrorIssue[] issues;

	}

	public class ErrorInfo : ApplicationException, Velletra.Base.Net.IBinaryStreamSerializable
	{
		public int status;
		public string code;
		public string message;
		public string additionalData;
		public ErrorIssue[] issues;
		public ErrorInfo()
		{
			status = 0;
			code = "Unset";
			message = "";
		}
		public ErrorInfo(string msg)
		{
			status = 0;
			code = "Error";
			message = msg;

		}

		public ErrorInfo(string cde, string msg)
		{
			status = 0;
			code = cde;
			message = msg;
		}

		/// <summary>
		/// Builds a code from the status class. For example, 404 gives "ClientError (404)", 503
		/// gives "ServerError (503)", and 0 or any value below 200 gives "CommunicationsError (0)".
		/// </summary>
		public ErrorInfo(string msg, int resultCode)
		{
			status = resultCode;
			if (resultCode >= 500)
			{
				code = "ServerError";
			}
			else if (resultCode >= 400)
			{
				code = "ClientError";
			}
			else if (resultCode >= 300)
			{
				code = "Redirect";
			}
			else if (resultCode >= 200)
			{
				code = "Success?";
			}
			else
			{
				code = "CommunicationsError";
			}
			code += String.Format(" ({0})", resultCode);
			message = msg;
		}

		public ErrorInfo(ErrorInfoSerializable info)
		{
			status = info.httpStatus;
			code = info.code;
			message = info.message;
			issues = info.issues;
			additionalData = info.additionalData;
		}

		/// <summary>
		/// Takes the status from the HTTP response rather than from the body, so a body that omits
		/// or misstates httpStatus still reports the real code.
		/// </summary>
		public ErrorInfo(ErrorInfoSerializable info, int httpStatus)
		{
			this.status = httpStatus;
			code = info.code;
			message = info.message;
			issues = info.issues;
			additionalData = info.additionalData;
		}

		/// <summary>
		/// Overrides Exception.Message so that catch sites and logs see the server's message
		/// instead of the base exception text.
		/// </summary>
		public override string Message
		{
			get
			{
				return message;
			}
		}

		/// <summary>
		/// Builds "status: code: message" plus each issue. For example, status 404, code
		/// "NotFound", message "Room missing" and one issue give "404: NotFound: Room missing code
		/// : message @ path". A status of 0 or less is omitted, and an empty code or message
		/// becomes "No Code" or "No Message".
		/// </summary>
		public override string ToString()
		{
			string str = "";
			if (status > 0)
			{
				str += String.Format("{0}: ", status);
			}
			if (!String.IsNullOrEmpty(code))
			{
				str += code + ": ";
			}
			else
			{
				str += "No Code: ";
			}
			if (!String.IsNullOrEmpty(message))
			{
				str += message;
			}
			else
			{
				str += "No Message";
			}
			if (issues != null)
			{
				str += String.Join("", issues.Select((ErrorIssue issue) => { return String.Format(" {0}", issue); }));
			}
			return str;
		}

		/// <summary>
		/// Only status, code and message go on the stream, in the same order Read consumes them.
		/// Nulls are written as empty strings, so a round trip turns null into "". Issues and
		/// additionalData are not carried.
		/// </summary>
		public void Write(Velletra.Base.Net.IBinaryWriter writer)
		{
			writer.Write(status);
			writer.Write(code ?? "");
			writer.Write(message ?? "");
		}

		public void Read(Velletra.Base.Net.IBinaryReader reader)
		{
			status = reader.ReadInt32();
			code = reader.ReadString();
			message = reader.ReadString();
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged. For example, prefix "Upload
		/// failed:" and message "timeout" give "Upload failed: timeout". Issues and additionalData
		/// are not copied.
		/// </summary>
		public ErrorInfo WithMessagePrefix(string msg)
		{
			return new ErrorInfo() { code = this.code, message = msg + " " + this.message, status = status };
		}

	}

    public class CommIdResult
    {
        public string _id;

    }
	
	public class TokenResult
	{
		public string token;
		public string domain;
	}

	public class RoomMetadataRestCommon
	{
        public string _id;
        public string name;
        public string description;
        public string environment;
        public DateTime createdAt;
        public DateTime modifiedAt;
        public string journalVersion;
        public string roomAccess;
        public string thumbnailContentUrl;
        public string[] keywords;
    }

	public class RoomMetadataRest : RoomMetadataRestCommon
    {
        public string owner; //user id
        public RoomMemberRest[] members;

        public enum RoomAccessState
        {
            MembersOnly,

            LinkAllowOnly,
            LinkAllowAndAdd,
            None,
        }

        /// <summary>
        /// The match is exact and case-sensitive, so null or any unrecognised value falls back to
        /// MembersOnly.
        /// </summary>
        public RoomAccessState GetRoomAccessState()
        {
            if(roomAccess == "membersOnly")
            {
                return RoomAccessState.MembersOnly;
            }
            if (roomAccess == "linkAllowOnly")
            {
                return RoomAccessState.LinkAllowOnly;
            }
            if (roomAccess == "linkAllowAndAdd")
            {
                return RoomAccessState.LinkAllowAndAdd;
            }
            if (roomAccess == "none")
            {
                return RoomAccessState.None;
            }
            return RoomAccessState.MembersOnly;
        }
        /// <summary>
        /// Inverse of GetRoomAccessState. Each enum value maps back to the same string that parses
        /// to it.
        /// </summary>
        public static string TranslateRoomAccessState(RoomAccessState state)
        {
            if(state == RoomAccessState.MembersOnly)
            {
                return "membersOnly";
            }
            if (state == RoomAccessState.LinkAllowOnly)
            {
                return "linkAllowOnly";
            }
            if (state == RoomAccessState.LinkAllowAndAdd)
            {
                return "linkAllowAndAdd";
            }
            if (state == RoomAccessState.None)
            {
                return "none";
            }
            return "membersOnly";
        }

        /// <summary>
        /// Keywords get a fresh array, and members gets a new array holding the same RoomMemberRest
        /// objects. Changing a member through the copy therefore also changes it in the original.
        /// </summary>
        public RoomMetadataRest Copy()
        {
            RoomMetadataRest copy = new RoomMetadataRest()
            {
                _id = this._id,
                name = this.name,
                description = this.description,
                owner = this.owner,
                environment = this.environment,
                createdAt = this.createdAt,
                modifiedAt = this.modifiedAt,
                roomAccess = this.roomAccess,
                journalVersion = this.journalVersion,
                thumbnailContentUrl = this.thumbnailContentUrl,
                keywords = this.keywords == null ? null : (string[])this.keywords.Clone()
            };
            // A null members array stays null in the copy instead of becoming an empty array.
            if (this.members != null)
            {
                copy.members = new RoomMemberRest[this.members.Length];
                this.members.CopyTo(copy.members, 0);
            }
            return copy;
        }

    }

    public class RoomMemberRest
    {
        public String email;
        public String status;
        public bool hidden;
        public DateTime? inviteDate;
        public DateTime? lastAccess;
        public bool watermarkEnabled = false;
    }

    public class UserRoomsInfoRest
    {
        public UserProfileInfoRest userProfile;
        public RoomMetadataRest[] rooms;
    }

    public class RoomMetadataAdminMember
    {
        public string _id;
        public RoomMetadataRestAdmin.RoomMetadataAdminOwner user;
        public string email;
        public string status;
        public DateTime lastAccess;
        public DateTime inviteDate;
    }

    public class RoomMetadataRestAdmin : RoomMetadataRestCommon
    {

        public RoomMetadataAdminOwner owner;
        public class RoomMetadataAdminOwner
        {
            public string _id;
            public string firstName;
            public string lastName;
            public string email;
        }

        public RoomMetadataAdminCustomer customer;
        public class RoomMetadataAdminCustomer
        {
            public string _id;
            public string name;
        }

        public RoomMemberRest[] members;

        public RoomMetadataRestAdmin()
        {

        }
    }

    public class UserSessionsInfoRest
    {
        public UserDataRest user;
        /// <summary>
        /// Both lists start empty rather than null, so a newly constructed instance can be added to
        /// without null checks.
        /// </summary>
        public List<LiveSessionInfoRest> sessions = new List<LiveSessionInfoRest>();
        public List<LiveSessionInfoRest> invites = new List<LiveSessionInfoRest>();
    }

	public class UserDataRest
	{
		public string userId;
        public string userName;
        public AvatarDataRest AvatarDataRest;
    }

    [Serializable]
    public class SerializableAvatarType
    {
        public string contentId;
        public SerializablePreDefinedAvatarType preDefinedType;
    }

    [Serializable]
    public class SerializablePreDefinedAvatarType
    {
        public string body;
        public string texture;
    }

    public class AvatarSelectionDataRest
    {
        public AvatarSelectionRestSourceEnum type;
        public string velletraContentId;
        public string readyPlayerMeId;
        public string customContentId;
    }

    public class AvatarDataRest
    {
        public AvatarSelectionDataRest avatarBodyV2;
        public string avatarHands = "";
        public string primaryColor = "#AAEEBBFF";
        public string secondaryColor = "#888888FF";
        public bool showHandsLocal = true;
        public bool showHandsRemote = true;
        public float bodyScale = 1.0f;
        public float handsScale = 1.0f;
    }
}
