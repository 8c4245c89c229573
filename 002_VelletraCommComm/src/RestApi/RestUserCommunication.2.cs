/*
 * Wraps the user endpoints under a base url: credential login, SSO, scrambled-guest and signup
 * flows, token revocation, commcode and instant-link fetches, profile and role reads, user
 * metadata edits and password change. Most methods build a small request object, pass it with the
 * caller's jwt, or none for the login flows, to RestUtils.SendRequest, and return the decoded
 * result. A FormatException is logged and turned into the EmptyResponseFromServer error value.
 * GetUserRoles instead returns null on any failure, and RegisterGuest neither awaits nor catches,
 * so its exceptions reach the caller through the returned task.
 */
using Velletra.Base;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestUserCommunication
    {
        /// <summary>
        /// Structure defines how the server expects us to send it credential information
        /// </summary>
        public class LoginRequest
        {
            /// <summary>
            /// Server expects base 64 encoded UTF8 when calling login
            /// </summary>
            public string Creds { get; set; }
        }

        /// <summary>
        /// The caller supplies username and password already base64-encoded; LoginAsync joins them
        /// into LoginRequest.Creds.
        /// </summary>
        [Serializable]
        public class ActualLoginRequest
        {
            public string UsernameB64 { get; set; }
            public string PasswordB64 { get; set; }
        }


        /// <summary>
        /// If your customer has revocation turned on, you can use this to revoke any existing JWTs
        /// </summary>
        /// <param name="jwt"></param>
        /// <returns></returns>
        public async Task<ErrorInfo> RevokeToken(string jwt)
        {
            try
            {
                // POST to /revoke with an empty NilQueryString payload; the ErrorInfo is returned
                // whether or not the server reports success.
                var response = await RestUtils.SendRequest<ErrorInfo>(jwt, new NilQueryString(), $"{url}/revoke", DataMarshalType.Json, HTTPMethodType.POST);

                return response;
            } catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        /// <summary>
        /// Use a JWT to request a Commcode
        /// </summary>
        /// <param name="jwt"></param>
        /// <returns></returns>
        public async Task<CommIdResult> GetCommId(string jwt)
        {
            try
            {
                // Sent to /token with RestUtils' default method, carrying the jwt and an empty
                // NilQueryString payload.
                CommIdResult response = await RestUtils.SendRequest<CommIdResult>(jwt, new NilQueryString(), $"{url}/token", DataMarshalType.Json);

                // Only a successful reply is returned; a failure is logged and replaced by the
                // generic error below, so the server's own failure details do not reach the
                // caller.
                if (response.success)
                {
                    return response;
                }
                else
                {
                    VelletraLogger.LogWarning($"GetCommId: {response}");
                }
            } catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        /// <summary>
        /// Take credentials from the user (username and password), exchange them at the auth endpoint for a JWT
        /// </summary>
        /// <param name="loginInfo"></param>
        /// <returns></returns>
        public async Task<LoginResult> LoginAsync(ActualLoginRequest loginInfo)
        {
            try
            {
                // Example: UsernameB64 "YQ==" and PasswordB64 "Yg==" give Creds "YQ==:Yg=="; the
                // base64 alphabet has no colon, so the two parts stay separable.
                LoginRequest request = new LoginRequest
                {
                    Creds = $"{loginInfo.UsernameB64}:{loginInfo.PasswordB64}"
                };

                // No jwt is sent; on success the token comes back in the result's jwt field.
                var result = await RestUtils.SendRequest<LoginResult>(null, request, $"{url}/login", DataMarshalType.Json);

                // Unlike GetCommId, a failed login is still returned, so the caller can read its
                // error details and the optional password-change block in response.
                if (!result.success)
                {
                    VelletraLogger.LogWarning($"LoginAsync failure: {result}");
                }

                return result;
            } catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public async Task<ServerResult<TokenResult>> SsoLoginAsync(string ssoToken, Dictionary<string, object> clientContext)
        {
            try
            {
                var request = new SsoLoginRequest
                {
                    ClientContext = clientContext,
                    SsoToken = ssoToken
                };

                // Adds client=true as a query parameter alongside the JSON body.
                var queryString = new Dictionary<string, object>
                {
                    {"client", true }
                };

                // POST to /login/sso with no jwt; an unsuccessful result is returned without being
                // logged.
                var result = await RestUtils.SendRequest<TokenResult>(null, request, $"{url}/login/sso", DataMarshalType.Json, HTTPMethodType.POST, queryString);

                return result;
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public class SsoLoginRequest
        {
            public Dictionary<string, object> ClientContext { get; set; }
            public string SsoToken { get; set; }
        }

        public async Task<ServerResult<GuestTokenResult>> ScrambledGuestLogin(string scrambledAuthVarsB64, Dictionary<string, object> clientContext)
        {
            // A null input becomes an empty string, so the request always carries a string
            // ScrambledAuthInput.
            if (scrambledAuthVarsB64 == null)
                scrambledAuthVarsB64 = "";

            try
            {
                var request = new GuestLoginRequest
                {
                    ClientContext = clientContext,
                    ScrambledAuthInput = scrambledAuthVarsB64,
                };

                // POST-free default call to /login/guest under the same base url; unsuccessful
                // replies are returned unlogged.
                return await RestUtils.SendRequest<GuestTokenResult>(null, request, $"{url}/login/guest", DataMarshalType.Json);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        /// <summary>
        /// Not async: the task from SendRequest is returned directly, so any exception,
        /// FormatException included, surfaces where the caller awaits. Its url comes from
        /// RestGuestUrl("register") instead of the base url.
        /// </summary>
        public Task<ServerResult<GuestRegistrationTokenResult>> RegisterGuest(RestUtils.VelletraTask ct, string guestDisplayName, Dictionary<string, object> clientContext)
        {
            var request = new GuestRegistrationRequest
            {
                ClientContext = clientContext,
                GuestDisplayName = guestDisplayName
            };

            return RestUtils.SendRequest<GuestRegistrationTokenResult>(null, request, RestGuestUrl("register"), DataMarshalType.Json, HTTPMethodType.POST, null);
        }

        public class GuestLoginRequest
        {
            public Dictionary<string, object> ClientContext { get; set; }
            public string ScrambledAuthInput { get; set; }
        }


        public class GuestRegistrationRequest
        {
            public Dictionary<string, object> ClientContext { get; set; }
            public string GuestDisplayName { get; set; }
        }

        /// <summary>
        /// Similar to sign up, prompts the user to create an account and exchanges that information for a JWT
        /// </summary>
        /// <param name="ct"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="newDisplayname"></param>
        /// <returns></returns>
        public async Task<LoginResult> klogin(RestUtils.VelletraTask ct, string username, string password, string newDisplayname = null)
        {
            try
            {
                // Username and Password are sent as given, not base64-encoded as in LoginAsync, to
                // /signup.
                SignupRequest request = new SignupRequest
                {
                    Username = username,
                    Password = password
                };
                // NewDisplayName is only set when provided, otherwise it stays null in the
                // request.
                if (newDisplayname != null)
                {
                    request.NewDisplayName = newDisplayname;
                }

                var result = await RestUtils.SendRequest<LoginResult>(null, request, $"{url}/signup", DataMarshalType.Json);

                // A failed signup is logged but still returned so the caller can inspect it.
                if (!result.success)
                {
                    VelletraLogger.LogWarning($"Guest sign up failure: {result}");
                }

                return result;
            } catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public class SignupRequest
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string NewDisplayName { get; set; }
        }

        public async Task<InstantLinkInfo> GetInstantLink(RestUtils.VelletraTask ct, string jwt)
        {
            try
            {
                var response = await RestUtils.SendRequest<InstantLinkInfo>(jwt, new NilQueryString(), $"{url}/instantlink", DataMarshalType.Json);

                // Same pattern as GetCommId: only a successful reply is returned, anything else
                // becomes the generic error.
                if (response.success)
                {
                    return response;
                }
                else
                {
                    VelletraLogger.LogWarning($"GetInstantLink failure: {response}");
                }
            } catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        /// <summary>
        /// Adds nothing to PaginatedResponse&lt;UserProfileInfoRest&gt;; it only gives that type a
        /// name for GetMyProfile.
        /// </summary>
        public class ProfilePageInfo : PaginatedResponse<UserProfileInfoRest> { }

        public async Task<ServerResult<ProfilePageInfo>> GetMyProfile(RestUtils.VelletraTask ct, string jwt, bool? fromCache)
        {
            try
            {
                var queryStr = new Dictionary<string, object>();

                // fromCache is sent only when the caller passes a value; null leaves the query
                // string empty, so no fromCache parameter goes out.
                if (fromCache != null)
                    queryStr["fromCache"] = fromCache;

                // GET to /profile with the jwt and no body.
                var response = await RestUtils.SendRequest<ProfilePageInfo>(jwt, null, $"{url}/profile", DataMarshalType.Json, HTTPMethodType.GET, queryStr);

                // A failure is logged but the reply is still returned.
                if (!response.success)
                    VelletraLogger.LogWarning($"GetProfileResult failure: {response}");

                return response;
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public class ListRolesResponse
        {
            public RoleData[] RoleDataElements { get; set; }
        }

        public async Task<RolePurpose_Packed?[]> GetUserRoles(RestUtils.VelletraTask ct, string jwt)
        {
            try
            {
                // GET to /listroles with the jwt and no body or query string.
                var response = await RestUtils.SendRequest<ListRolesResponse>(jwt, null, $"{url}/listroles", DataMarshalType.Json, HTTPMethodType.GET, null);

                if (!response.success)
                {
                    VelletraLogger.LogWarning($"GetUserRoles failed: {response}");
                    // Failure gives null, not an error value, so callers must null-check the
                    // array.
                    return null;
                }
                else
                {
                    RoleData[] roleDatas = response.RoleDataElements;

                    // One output slot per RoleData in server order; if RoleDataElements is
                    // missing, reading Length throws and the catch below also returns null.
                    RolePurpose_Packed?[] roleArray = new RolePurpose_Packed?[roleDatas.Length];

                    for (int i = 0; i < roleDatas.Length; i++)
                        roleArray[i] = roleDatas[i].RoleType?.ToPackedPurpose();

                    return roleArray;
                }
            }
            catch (Exception e)
            {
                // Catches every exception type, unlike the other methods in this class.
                VelletraLogger.LogError(e.ToString());
            }

            return null;
        }

        public class UpdateUserMetadataRequest
        {
            public ExternalMetadata[] Entries { get; set; }
        }

        public async Task<ErrorInfo> UpdateUserMetadata(string jwt, ExternalMetadata[] metadatas)
        {
            try
            {
                var request = new UpdateUserMetadataRequest
                {
                    Entries = metadatas
                };

                // PATCH to /usermeta with the entries wrapped in an Entries field.
                return await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/usermeta", DataMarshalType.Json, HTTPMethodType.PATCH, null);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public async Task<ErrorInfo> DeleteUserMetadata(string jwt, string[] keysToDelete)
        {
            try
            {
                var request = new DeleteUserMetadataRequest
                {
                    keys = keysToDelete
                };

                // Deletion also uses PATCH, to /usermeta/delete, with the keys in the JSON body
                // rather than a DELETE verb.
                return await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/usermeta/delete", DataMarshalType.Json, HTTPMethodType.PATCH, null);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public class DeleteUserMetadataRequest
        {
            public string[] keys { get; set; }
        }


        public async Task<ErrorInfo> ChangeUserPassword(string jwt, UserPasswordChangeRequest request)
        {
            try
            {
                // POST to /passwordchange with the caller's request object as the body; the
                // ErrorInfo is returned as-is.
                return await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/passwordchange", DataMarshalType.Json, HTTPMethodType.POST, null);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError("Error changing user password: " + e.ToString());
            }

            // Reached only after a FormatException, so that path logs twice: the exception, then
            // this line.
            VelletraLogger.LogError("Bad response changing user password.");

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }
}
