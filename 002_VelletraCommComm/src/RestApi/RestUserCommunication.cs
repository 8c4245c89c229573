/*
 * Client side of the user account endpoints. It logs in by password, by serialized data, by SSO
 * code or as a guest, signs users up, changes the password and profile picture, and lists server
 * roles. Each method sends one request through Client and maps the outcome onto a Result,
 * forwarding server errors with PassError. A password is passed through Encryptor.EncryptPassword
 * before sending unless the caller flags it as already encrypted. The guest calls adapt their
 * token responses into LoginResult or SignupResult.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using Velletra.RtcCommon.Data;
using JetBrains.Annotations;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    public partial interface IRestUserCommunication
    {
        #region Login
        /// <summary>
        /// Sends username and safeSerializedData to user/login/meta with no password.
        /// </summary>
        Task<Result<LoginResult>> Login(string username, string safeSerializedData);
        /// <summary>
        /// Sends password unchanged when passwordEncrypted is true, and otherwise encrypts it
        /// first.
        /// </summary>
        Task<Result<LoginResult>> Login(string username, string password, bool passwordEncrypted);
        Task<Result<LoginResult>> LoginSso(Guid code);
        /// <summary>
        /// cb is called only after a successful guest login.
        /// </summary>
        Task<Result<LoginResult>> LoginGuest(string username, Action<bool, string> cb);
        Task<Result> Logout();
        #endregion

        Task<Result<TokenResult>> Signup(string username, string password, bool passwordEncrypted, string safeSerializedData);

        /// <summary>
        /// Registers a guest by username only; on success the result is SignupResult(true).
        /// </summary>
        Task<Result<SignupResult>> SignupGuest(string username, bool passwordEncrypted);
        #region Invite methods
        Task<Result<InviteLinkToken>> GetInviteLinkToken(Guid inviteeId, Guid? roomId);
        Task<Result<RedeemConfiguration>> ValidateInviteToken(Guid inviteToken);
        Task<Result<RestRoomCommunication.RoomIdResp>> InviteUsersToJoinCode(List<string> usernames, string joinCode);
        Task<Result<RestRoomCommunication.RoomIdResp>> InviteGuestsToJoinCode(List<string> usernames, string joinCode);
        /// <summary>
        /// The room invite calls take a dictionary whose values list the users or members to invite
        /// under each key.
        /// </summary>
        Task<Result<CommIdResult>> InviteUsersToRoom(Dictionary<string, List<string>> users, Guid roomId);
        Task<Result<CommIdResult>> InviteMembersToRoom(Dictionary<string, List<MemberForInvite>> members, Guid roomId);
        #endregion

        #region Update User Meta & Profile

        Task<Result<string>> ChangeAvatar(AvatarChangeArgs args);
        Task<Result> ChangeEmail(string newEmail, string hashedPassword);
        Task<Result> ChangeUsername(string newUsername, string hashedPassword);
        /// <summary>
        /// Each password has its own encrypted flag, so one can arrive already encrypted while the
        /// other is plain.
        /// </summary>
        Task<Result> ChangePassword(string newPassword, bool newPasswordEncrypted, string oldPassword, bool oldPasswordEncrypted);
        Task<Result> ChangeLanguageStyle(bool isModern);
        Task<Result> ChangeLanguageTone(bool isFormal);
        Task<Result> UpdateProfilePicture(UploadObjectInfo objectInfo);
        Task<Result> UpdateEmail(Guid userId, string newEmail);
        Task<Result<UserProfileInfoRest>> FetchUserProfileInfo();
        #endregion

        #region Server Role Management
        /// <summary>
        /// page and limit are optional and are appended to the query only when set.
        /// </summary>
        Task<Result<ListRolesResponse>> ListRoles(Guid userId, uint? page, uint? limit);
        Task<Result> UpdateRoles(Guid userId, List<string> addRoles, List<string> removeRoles);
        #endregion
    }

    partial class RestUserCommunication : IRestUserCommunication
    {
        /// <summary>
        /// Marked NotNull for static analysis only; the annotation enforces nothing at runtime.
        /// </summary>
        [NotNull] private string domainCache;

        RestCreds _creds;

        #region Nexted Types
        /// <summary>
        /// Login response. Guest login fills only id and token, leaving email null and every
        /// permission flag false.
        /// </summary>
        public sealed class LoginResult
        {
            public string token;
            public bool isAdmin;
            public bool canManagePermissions;
            public bool canManageProducts;
            public bool canUnregisteredProd;
            public Guid id;
            public string email;
        }

        public sealed class LoginRequest
        {
            public string username;
            public string password;
        }

        /// <summary>
        /// Body shared by both Login overloads; each overload leaves the other's credential field
        /// null.
        /// </summary>
        public sealed class ActualLoginRequest
        {
            public string username;
            public string password;
            public string safeSerializedData;
        }

        public sealed class SignupRequest
        {
            public string username;
            public string password;
            public string safeSerializedData;
        }

        public sealed class SsoLoginRequest
        {
            public string code;
        }

        public sealed class GuestLoginRequest
        {
            public string username;
        }

        /// <summary>
        /// Guest login response; it has the same fields and JSON names as
        /// GuestRegistrationTokenResult but is a separate type.
        /// </summary>
        public sealed class GuestTokenResult
        {
            [JsonPropertyName("id")] public Guid id;
            [JsonPropertyName("displayName")] public string displayName;
            [JsonPropertyName("token")] public string token;
        }

        public sealed class GuestRegistrationRequest
        {
            [JsonPropertyName("username")] public string username;
        }

        public sealed class GuestRegistrationTokenResult
        {
            [JsonPropertyName("id")] public Guid id;
            [JsonPropertyName("displayName")] public string displayName;
            [JsonPropertyName("token")] public string token;
        }

        public sealed class ListRolesResponse
        {
            public Role[] roles;
        }
        #endregion

        #region Meta requests
        const string meta_version = "1";

        /// <summary>
        /// Posts to user/login/meta; password stays null in the request.
        /// </summary>
        public async Task<Result<LoginResult>> Login(string username, string safeSerializedData)
        {
            var request = new ActualLoginRequest()
            {
                username = username,
                safeSerializedData = safeSerializedData
            };

            var loginOp = await Client.Post<ActualLoginRequest, LoginResult>($"user/login/meta", request, Ct);

            if(loginOp.Ok(out var error))
            {
                return Result<LoginResult>.Success(loginOp.Value);
            }
            else
            {
                return Result<LoginResult>.PassError(error);
            }
        }

        /// <summary>
        /// Posts to user/login; safeSerializedData stays null in the request.
        /// </summary>
        public async Task<Result<LoginResult>> Login(string username, string password, bool passwordEncrypted)
        {
            var request = new ActualLoginRequest()
            {
                username = username,
                password = passwordEncrypted ? password : Encryptor.EncryptPassword(password)
        };

            var loginOp = await Client.Post<ActualLoginRequest, LoginResult>($"user/login", request, Ct);

            if(loginOp.Ok(out var error))
            {
                return Result<LoginResult>.Success(loginOp.Value);
            }
            else
            {
                return Result<LoginResult>.PassError(error);
            }
        }

        /// <summary>
        /// The Guid code is sent as its dashed string.
        /// </summary>
        public async Task<Result<LoginResult>> LoginSso(Guid code)
        {
            var loginOp = await Client.Post<SsoLoginRequest, LoginResult>($"user/login/sso", new SsoLoginRequest() { code = code.ToDashedString() }, Ct);

            if (loginOp.Ok(out var error))
            {
                return Result<LoginResult>.Success(loginOp.Value);
            }
            else
            {
                return Result<LoginResult>.PassError(error);
            }
        }

        /// <summary>
        /// Adapts the guest token response into a LoginResult; cb is invoked only after the success
        /// check has passed.
        /// </summary>
        public async Task<Result<LoginResult>> LoginGuest(string username, Action<bool, string>cb)
        {
            var loginOp = await Client.Post<GuestLoginRequest, GuestTokenResult>($"user/login/guest", new GuestLoginRequest() { username = username });

            if (!loginOp.Ok(out var error))
            {
                return Result<LoginResult>.PassError(error);
            }

            cb?.Invoke(loginOp.succeeded, loginOp.errorInfo.message);

            // displayName from the response is dropped, and the permission flags other than
            // isAdmin keep their default of false.
            return Result<LoginResult>.Success(new LoginResult()
            {
                id = loginOp.Value.id,
                email = null,
                token = loginOp.Value.token,
                isAdmin = false
            });
        }

        /// <summary>
        /// The metadata parameter is sent as safeSerializedData. Passwords are hashed the same way
        /// as in Login.
        /// </summary>
        public async Task<Result<TokenResult>> Signup(string username, string password, bool passwordEncrypted, string metadata)
        {
            // Posts to user/signup/meta and returns the server's TokenResult as is.
            var loginOp = await Client.Post<SignupRequest, TokenResult>($"user/signup/meta", new SignupRequest() { username = username,
                                                                                                                     password = passwordEncrypted ? password : Encryptor.EncryptPassword(password),
                                                                                                                     safeSerializedData = metadata });

            if (loginOp.Ok(out var error))
            {
                return Result<TokenResult>.Success(loginOp.Value);
            }
            else
            {
                return Result<TokenResult>.PassError(error);
            }
        }

        /// <summary>
        /// Sends only the username. The returned id, display name and token are not passed on, so
        /// on success the caller receives only SignupResult(true).
        /// </summary>
        public async Task<Result<SignupResult>> SignupGuest(string username, bool passwordEncrypted)
        {
            var loginOp = await Client.Post<GuestRegistrationRequest, GuestRegistrationTokenResult>($"user/signup/guest", new GuestRegistrationRequest() { username = username });

            if (!loginOp.Ok(out var error))
            {
                return Result<SignupResult>.PassError(error);
            }

            return Result<SignupResult>.Success(new SignupResult(true));
        }
        #endregion

        #region Update User Meta & Profile

        /// <summary>
        /// Sends both passwords by PUT to user/password, encrypting each one unless its flag says
        /// it already is. The response is typed as NilResult, so only success or failure matters.
        /// </summary>
        public async Task<Result> ChangePassword(string newPassword, bool newPasswordEncrypted, string oldPassword, bool oldPasswordEncrypted)
        {
            const string Url = "user/password";

            var err = await Client.Put<ChangePasswordRestObj, NilResult>(Url, new ChangePasswordRestObj()
            {
                oldPassword = oldPasswordEncrypted ? oldPassword : Encryptor.EncryptPassword(oldPassword),
                newPassword = newPasswordEncrypted ? newPassword : Encryptor.EncryptPassword(newPassword)
            }, Ct);

            return err.Ok(out var error) ? Result.Success() : Result.PassError(error);
        }

        /// <summary>
        /// PUTs the uploaded object's info to user/meta/avatar; the TokenResult in the response is
        /// not returned to the caller.
        /// </summary>
        public async Task<Result> UpdateProfilePicture(UploadObjectInfo objectInfo)
        {
            string url = $"user/meta/avatar";

            var postOper = await Client.Put<UploadObjectInfo, TokenResult>(url, objectInfo, Ct);

            return postOper.Ok(out var error)
                        ? Result.Success()
                        : Result.PassError(error);
        }

        #endregion

        #region Server Role Management
        /// <summary>
        /// userId goes into the path in dashed form, and a null page or limit omits that query
        /// parameter entirely.
        /// </summary>
        public async Task<Result<ListRolesResponse>> ListRoles(Guid userId, uint? page, uint? limit)
        {
            // The query always starts with the role filter, so '?' is present with or without page.
            // Example: page 2 and limit 10 give "/?roleType=server&page=2&limit=10".
            string pageString = page.HasValue ? $"&page={page.Value}" : "";
            string limitString = limit.HasValue ? $"&limit={limit.Value}" : "";

            const string roleTypeFilter = $"?roleType=server";

            var result = await Client.GetObject<ListRolesResponse>($"user/roles/{userId.ToDashedString()}/{roleTypeFilter}{pageString}{limitString}");

            return result.Ok(out var error)
                ? Result<ListRolesResponse>.Success(result.Value)
                : Result<ListRolesResponse>.PassError(error);
        }
        #endregion
    }
}
