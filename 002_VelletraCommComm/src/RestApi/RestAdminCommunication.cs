/*
 * Admin-side REST access. It logs in to the admin portal with an API key and declares the request
 * and response shapes for admin operations such as login, room and object metadata updates,
 * password changes and thumbnail assignment. A static extension lets a RestRoomCommunication
 * append optional metadata query properties to a dictionary of URL properties.
 */
using Velletra.Comm.Common;
using Velletra.Comm.Common.RestDataModels;
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using UnityEngine;

namespace Velletra.Comm.Comm.RestApi
{
    public interface IRestAdminCommunication
    {
        #region Authentication
        Task<Result<RestAdminCommunication.LoginResult>> MetaverseAdminPortalLogin(string apiKey, Action<bool, string> callback = null);
        #endregion
    }

    public static class  RestAdminCommunicationExt
    {
        /// <summary>
        /// Each argument for which HasValue is true is added under its own parameter name, so
        /// expectAccessType "x" adds the key "expectAccessType" with value "x". If setMeta is true,
        /// "set" is added with the value "true". Dictionary.Add throws on a duplicate key, so
        /// urlProps must not already contain any of these keys.
        /// </summary>
        public static void InsertMetadataProps(this RestRoomCommunication self, Dictionary<string, string> urlProps, string expectAccessType, string targetDirectHelp, string expectMetadataType, bool setMeta)
        {
            if (expectAccessType.HasValue())
                urlProps.Add(nameof(expectAccessType), expectAccessType);
            if (targetDirectHelp.HasValue())
                urlProps.Add(nameof(targetDirectHelp), targetDirectHelp);
            if (expectMetadataType.HasValue())
                urlProps.Add(nameof(expectMetadataType), expectMetadataType);
            if (setMeta)
                urlProps.Add("set", "true");
        }
    }

    public partial class RestAdminCommunication : IRestAdminCommunication
    {
        //Cached for file downloading
        int customerId;

        /// <summary>
        /// Posts the key to admin/login/apiKey. The optional callback runs before the Result is
        /// built, on success and failure alike, and receives the succeeded flag and the error
        /// message when there is one.
        /// </summary>
        public async Task<Result<LoginResult>> MetaverseAdminPortalLogin(string apiKey, Action<bool, string> callback = null)

        {
            var request = new AdminApiKeyLoginRequest
            {
                apiKey = apiKey
            };

            var oper = await Client.Post<AdminApiKeyLoginRequest, LoginResult>("admin/login/apiKey", request, Ct);

            callback?.Invoke(oper.succeeded, oper.errorInfo?.message);

            return oper.Ok(out var error)
                ? Result<LoginResult>.Success(oper.Value)
                : Result<LoginResult>.PassError(error);
        }

        #region Nested Types
        /// <summary>
        /// Token and permission flags returned by the admin login, without a user id.
        /// </summary>
        public sealed class LoginResult
        {
            public string token;
            public string email;
            public bool isAdmin;
            public bool canManagePermissions;
            public bool canManageProducts;
            public bool canUnregisteredProd;
        }

        /// <summary>
        /// Body of the API key login; its JSON name is fixed to apiKey.
        /// </summary>
        public sealed class AdminApiKeyLoginRequest
        {
            [JsonPropertyName("apiKey")]
            public string apiKey;
        }

        /// <summary>
        /// Username and password body with explicit JSON names; the API key login above does not
        /// use it.
        /// </summary>
        public sealed class AdminLoginRequest
        {
            [JsonPropertyName("username")]
            public string username;
            [JsonPropertyName("password")]
            public string password;
        }

        /// <summary>
        /// Room metadata update carrying metadata and systemMetadata as raw strings.
        /// </summary>
        public class UpdateRoomMetadataRequest
        {
            public Guid roomId;
            public string metadata;
            public string systemMetadata;
        }

        public class PasswordChangeRequest
        {
            public string userId;
            public string oldPasswordChange;
            public string newPassword;
        }

        /// <summary>
        /// Object metadata update that identifies the object and room by string ids instead of
        /// Guids.
        /// </summary>
        public class PatchObjectMetadataRequestAdmin
        {
            public string objectId;
            public string roomId;
            public string metadata;
            public string systemMetadata;
        }

        public class RoomThumbnailAssignment
        {
            public string thumbnailObjectId;
        }

        public sealed class AdminActualLoginRequest
        {
            public readonly string username;
            public readonly string password;
        }

        #endregion
    }
}
