using System.Collections.Generic;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// A user's profile as the profile and users calls give it. In an update, fields left at their default
    /// are not changed.
    /// </summary>
    public class UserProfileInfoRest
    {
        public string id;
        public string email;
        public string screenName;
        public string firstName;
        public string lastName;
        public string position;
        public string picture;
        public Dictionary<string, string> userMetadata;
    }

    /// <summary>
    /// A live session a user is in or invited to.
    /// </summary>
    public class LiveSessionInfoRest
    {
    }

    /// <summary>
    /// The answer of a call that gives nothing back.
    /// </summary>
    public class NilResult
    {
    }

    /// <summary>
    /// An invite link's token, as ValidateInviteToken takes it back.
    /// </summary>
    public class InviteLinkToken
    {
        public System.Guid token;
    }

    /// <summary>
    /// What an invite link token lets its holder into.
    /// </summary>
    public class RedeemConfiguration
    {
        public System.Guid? roomId;
    }

    public class MemberForInvite
    {
        public string roomRole;
    }

    /// <summary>
    /// The avatar a user picks: its path or object, where it comes from and its serialized data.
    /// </summary>
    public class AvatarSelectionRestSource
    {
        public string path;
        public System.Guid? objectId;
        public AvatarSelectionRestSourceEnum source;
        public string data;

        public AvatarSelectionRestSource(string path, System.Guid? objectId, AvatarSelectionRestSourceEnum source, string data)
        {
            this.path = path;
            this.objectId = objectId;
            this.source = source;
            this.data = data;
        }
    }

    public class ChangeUserNameRestObj
    {
        public string password;
        public string username;
    }

    /// <summary>
    /// Where an avatar body comes from; each value has its id field in AvatarSelectionDataRest.
    /// </summary>
    public enum AvatarSelectionRestSourceEnum
    {
        Velletra,
        ReadyPlayerMe,
        Custom
    }

    public enum UploadObjectInfoCategory
    {
        ProcessedObject
    }

    public enum ObjectAssetCategoryEnum
    {
        Canonical,
        Lod,
        Unrecognized
    }

    public enum ObjectContentSelectionEnum
    {
        Canonical,
        LoD,
        ImportSource
    }

    public enum ObjectUsageEnumRest
    {
    }

    /// <summary>
    /// Which asset of an object: its category and the category's parameters.
    /// </summary>
    public class ObjectAssetIdentifier
    {
        public ObjectAssetCategoryEnum assetCategory;
        public string assetParameter;
        public string assetCategoryParameter;
    }

    /// <summary>
    /// One stored asset of an object: where to download it, its length and MD5 hash.
    /// </summary>
    public class ObjectAssetDataInfo : ObjectAssetIdentifier
    {
        public string url;
        public long length;
        public string md5Hash;

        public ObjectAssetDataInfo(ObjectAssetCategoryEnum assetCategory, string url, long length, string md5Hash, string assetParameter, string assetCategoryParameter)
        {
            this.assetCategory = assetCategory;
            this.url = url;
            this.length = length;
            this.md5Hash = md5Hash;
            this.assetParameter = assetParameter;
            this.assetCategoryParameter = assetCategoryParameter;
        }
    }

    /// <summary>
    /// The objects of a room, each with the fields the listing filters on.
    /// </summary>
    public class ObjectsListResponse
    {
        public List<Object> members;

        public class Object
        {
            public System.Guid id;
            public string name;
            public string contentType;
        }
    }

    public class UploadResult
    {
    }

    public class UploadAssetResult
    {
    }
}
