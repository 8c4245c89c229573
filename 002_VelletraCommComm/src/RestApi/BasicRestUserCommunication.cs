/*
 * Two JSON-over-HTTP clients that turn typed request objects into REST calls.
 * RestUserCommunication covers signup, the login variants, profile, roles, user metadata and API
 * keys, on paths rooted at "/" plus the endpoint's ApiPath(). RestWorkCommunication uses fixed
 * "/work/..." paths for work login, server metadata and content uploads. Each call passes the
 * stored endpoint and network implementation to a RestQueryCommon helper, and both classes keep
 * only readonly state set at construction. Device-code login chains a code request, a browser
 * launch and a polling loop that runs until the code's lifetime ends.
 */
using Velletra.Base.Collections;
using Velletra.Base.Core;
using Velletra.Base.ProcessSys;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using static Velletra.Comm.Comm.RestApi.RestQueryCommon;

namespace Velletra.Comm.Comm.RestApi
{
	// Low overhead querying (eg. local editor where we'd like minimal latency)


	// Basically a REST 'client' that does JSON

	public partial class RestUserCommunication
	{
		/// <summary>
		/// Endpoint passed to every RestQueryCommon call; its ApiPath() supplies the first segment
		/// of every route in this class.
		/// </summary>
		private readonly RestApiEndpoint e;
		/// <summary>
		/// Transport handed to RestQueryCommon on every call and shared with Client.
		/// </summary>
		private readonly INetworkRequestImplementation nri;

		// The relative-path client of the calls in the RestUserCommunication.*.cs parts.
		protected RestClient Client { get; }
		/// <summary>
		/// Token supplied at construction; when omitted it is default(CancellationToken), which is
		/// CancellationToken.None.
		/// </summary>
		protected CancellationToken Ct { get; }

		/// <summary>
		/// Convenience overload that falls back to FrameworkNetworkRequestImplementation and no
		/// cancellation token.
		/// </summary>
		public RestUserCommunication(RestApiEndpoint endpoint) : this(endpoint, new FrameworkNetworkRequestImplementation()) { }
		public RestUserCommunication(RestApiEndpoint endpoint, INetworkRequestImplementation nri, CancellationToken ct = default)
		{
			e = endpoint;
			this.nri = nri;
			// Client is built from the same endpoint and transport, so relative-path calls and the
			// direct RestQueryCommon calls here reach the same server.
			Client = new RestClient(endpoint, nri);
			Ct = ct;
		}

		public class SignupRequest
		{
			public string email;
			public string password;
			public string screenName;
			public string firstName;
			public string lastName;
			public string position;
		}

		/// <summary>
		/// Route is "/" + ApiPath() + "/signup"; for example, an ApiPath of "api" gives
		/// "/api/signup".
		/// </summary>
		public Task<CommIdResult> PostLocalAccountSignupAsync(SignupRequest signup) => RestQueryCommon.DoJsonPost<SignupRequest, CommIdResult>(nri, e, "/" + e.ApiPath() + "/signup", signup);

		/// <summary>
		/// Single wire shape for every post to the login route; each caller fills only its method's
		/// fields and leaves the rest null, and password login leaves method null.
		/// </summary>
		public class ActualLoginRequest
		{
			public string method;
			public string email;
			public string password;
			public string mfaToken;
			public string accessKey;
			public string accessToken;
			public int? tokenTtl;
		}

		public class LoginRequest
		{
			public string email;
			public string password;
			public string mfaToken;
		}

		/// <summary>
		/// Copies the caller's fields into the wire shape and posts them, then turns two server
		/// refusals into typed exceptions so callers can prompt for MFA instead of reading status
		/// codes.
		/// </summary>
		public async Task<TokenResult> PostLocalAccountLoginAsync(LoginRequest login)
		{
			ActualLoginRequest req = new ActualLoginRequest() { email = login.email, password = login.password, mfaToken = login.mfaToken };
			// An empty token, such as one from a blank input field, is sent as null so the server
			// treats it as no token.
			if (req.mfaToken == "") req.mfaToken = null;

			try
			{
				return await RestQueryCommon.DoJsonPost<ActualLoginRequest, TokenResult>(nri, e, "/" + e.ApiPath() + "/login", req);
			}
			catch (ErrorInfo ei)
			{
				// 401 with code TokenRequired means the password was accepted but a second factor
				// is needed; additionalData names the MFA method and picks the hint, for example
				// "Email" gives "A code has been sent to your Email."
				if (ei.status == 401 && ei.code == "TokenRequired")
				{
					string hint = "";
					if (ei.additionalData.ToLowerInvariant().Contains("email"))
						hint = $"A code has been sent to your {ei.additionalData}.";
					else if (ei.additionalData.ToLowerInvariant().Contains("one-time password app"))
						hint = $"Enter the code from your {ei.additionalData}";

					// The constructor does not store its mfamethod argument, so MfaMethod is set
					// by the initializer; without it the property stays null.
					throw new VelletraAuthMfaTokenRequiredException("An MFA token is required to login. " + hint, ei.additionalData, ei) { MfaMethod = ei.additionalData };
				}
				if (ei.status == 403 && ei.code == "MfaSetupRequired")
				{
					throw new VelletraAuthMfaSetupRequiredException("Your admin has required you to setup Multi-Factor Authentication to continue.", ei) { ExtraInfo = ei.additionalData };
				}
				// Any other ErrorInfo is rethrown with `throw;`, which keeps its original stack
				// trace.
				throw;
			}
		}

		/// <summary>
		/// Thrown by PostLocalAccountLoginAsync when a second factor is needed; MfaMethod carries
		/// the server's method text.
		/// </summary>
		public class VelletraAuthMfaTokenRequiredException : Exception
		{
			public string MfaMethod { get; set; }
			public VelletraAuthMfaTokenRequiredException(string msg, string mfamethod, Exception inner = null) : base(msg, inner) { }
		}

		/// <summary>
		/// Thrown when the account must enroll in MFA before logging in; ExtraInfo carries the
		/// server's additionalData.
		/// </summary>
		public class VelletraAuthMfaSetupRequiredException : Exception
		{
			public string ExtraInfo { get; set; }
			public VelletraAuthMfaSetupRequiredException(string msg, Exception inner = null) : base(msg, inner) { }
		}

		public class ApiKeyLoginRequest
		{
			public string accessKey;
			public string accessToken;
			public int? tokenTtl;
		}

		/// <summary>
		/// API-key login uses the same login route as password login; method "api-key" selects the
		/// credential pair.
		/// </summary>
		public Task<TokenResult> PostApiKeyLoginAsync(ApiKeyLoginRequest login)
		{
			ActualLoginRequest req = new ActualLoginRequest() { method = "api-key", accessKey = login.accessKey, accessToken = login.accessToken, tokenTtl = login.tokenTtl };
			return RestQueryCommon.DoJsonPost<ActualLoginRequest, TokenResult>(nri, e, "/" + e.ApiPath() + "/login", req);
		}

		public Task<TokenResult> PostDeviceCodeLoginAsync(string deviceCode, string userCode, int timeoutMs)
		{
			// The user code is sent in accessKey and the device code in accessToken.
			ActualLoginRequest req = new ActualLoginRequest() { method = "device-code", accessKey = userCode, accessToken = deviceCode };
			// timeoutMs is passed through to DoJsonPost so each poll in AutoDeviceCodeLogin is
			// bounded by the time left.
			return RestQueryCommon.DoJsonPost<ActualLoginRequest, TokenResult>(nri, e, "/" + e.ApiPath() + "/login", req, null, timeoutMs);
		}

		public class SsoLoginRequest
		{
			public string method; // sso  or sso-token
			public string email;
			public string token;
		}

		/// <summary>
		/// SSO logins post to token-login rather than the shared login route.
		/// </summary>
		public Task<TokenResult> PostSsoAccountLoginAsync(SsoLoginRequest login) => RestQueryCommon.DoJsonPost<SsoLoginRequest, TokenResult>(nri, e, "/" + e.ApiPath() + "/token-login", login);
		
		/// <summary>
		/// The token is appended to the path as given, with no escaping, and the post has no body.
		/// </summary>
		public Task<TokenResult> PostSsoTokenAccountLoginAsync(string token) => RestQueryCommon.DoJsonPost<TokenResult>(nri, e, "/" + e.ApiPath() + "/sso/" + token);

		/// <summary>
		/// Body-less post; the result carries a new SSO token.
		/// </summary>
		public Task<TokenResult> PostCreateSsoToken() => RestQueryCommon.DoJsonPost<TokenResult>(nri, e, "/" + e.ApiPath() + "/sso/token");

		public class GuestLoginRequest { public string email; public string screenName; public string ssoToken; }
		public class GuestJoinCodeRoomInfo { public string id; public string name; }
		// The expected result of posting to the join-code endpoint
		public class GuestTokenResult { public GuestJoinCodeRoomInfo room; public string id; public string domain; public string token; public DateTime expiresAt; public string userId; }

		/// <summary>
		/// joinCode becomes a path segment: "/join-codes/&lt;joinCode&gt;/join".
		/// </summary>
		public Task<GuestTokenResult> PostGuestAccountLoginAsync(string joinCode, GuestLoginRequest login) => RestQueryCommon.DoJsonPost<GuestLoginRequest, GuestTokenResult>(nri, e, "/" + e.ApiPath() + "/join-codes/" + joinCode + "/join", login);

		public class GuestRegistrationRequest { public DateTime expires; public string screenName;  }
		public class GuestRegistrationTokenResult { public DateTime expires; public string token; }

		/// <summary>
		/// Posts a requested expiry and screen name and receives a registration token with its own
		/// expiry.
		/// </summary>
		public Task<GuestRegistrationTokenResult> PostGuestRegistrationAsync(GuestRegistrationRequest registration) => RestQueryCommon.DoJsonPost<GuestRegistrationRequest, GuestRegistrationTokenResult>(nri, e, "/" + e.ApiPath() + "/registration/guest", registration);
		
		public class InstantLinkRoomInfo { public string id; public string name; }
		public class InstantLinkInfo { public string id; public InstantLinkRoomInfo room; }

		/// <summary>
		/// The friendly name is a path segment; the result gives the link id and its room.
		/// </summary>
		public Task<InstantLinkInfo> GetInstantLinkInfo(string instantLinkFriendlyName) => RestQueryCommon.DoJsonGet<InstantLinkInfo>(nri, e, "/" + e.ApiPath() + "/instant-links/" + instantLinkFriendlyName);
		public Task<GuestTokenResult> PostInstantLinkLoginAsync(string joinCode, GuestLoginRequest login) => RestQueryCommon.DoJsonPost<GuestLoginRequest, GuestTokenResult>(nri, e, "/" + e.ApiPath() + "/instant-links/" + joinCode + "/join", login);

		/// <summary>
		/// Builds the SAML2 query by hand; for example, domain "example" with room "r1" gives
		/// "?customerDomain=example&amp;client=native&amp;roomId=r1", and with no room the roomId
		/// pair is left out.
		/// </summary>
		public Task<string> GetSsoUrlAsync(string customerDomain, string roomId = null)
		{
			var additional = "";
			if(roomId != null) additional = "&roomId=" + roomId;

			// The response body is read as a JSON string holding the URL.
			return RestQueryCommon.DoJsonGet<string>(nri, e, "/" + e.ApiPath() + "/sso/saml2?customerDomain=" + customerDomain + "&client=native" + additional);
		}

		public class RequestAuthDeviceCode
		{
			public string source; // "Velletra Connect" or "Velletra Exchange" or "Velletra Web"
			public string customActivatedMessage; // "Congrats, you have authenticated your App"
			public int? ttl;
		}

		/// <summary>
		/// deviceCode and userCode are sent back on each poll; verificationUrl is opened for the
		/// user.
		/// </summary>
		public class ResponseAuthDeviceCode
		{
			public string deviceCode;
			public DateTime expires;
			public string userCode;
			public string verificationUrl;
		}

		public Task<ResponseAuthDeviceCode> PostRequestDeviceCode(RequestAuthDeviceCode reqCode)
			=> RestQueryCommon.DoJsonPost<RequestAuthDeviceCode, ResponseAuthDeviceCode>(nri, e, "/" + e.ApiPath() + "/auth/device/code", reqCode);

		/// <summary>
		/// Requests a device code, opens the verification page, then polls the device-code login
		/// until the user approves, a different error occurs, or the code's lifetime ends.
		/// </summary>
		public async Task<TokenResult> AutoDeviceCodeLogin(RequestAuthDeviceCode req)
		{
			var codeResponse = await PostRequestDeviceCode(req);

			// UseShellExecute makes the OS open the URL with its default handler instead of
			// treating it as an executable.
			Process.Start(new ProcessStartInfo(codeResponse.verificationUrl) { UseShellExecute = true });

			var start = DateTimeCache.UtcNow;
			// Without a ttl the wait is 900 seconds, fifteen minutes.
			var endtime = start + TimeSpan.FromSeconds(req.ttl ?? 900);

			while (DateTimeCache.UtcNow < endtime)
			{
				try
				{
					// Seconds left plus one, truncated, then turned into milliseconds; for
					// example, 12.4 s left gives (int)13.4 = 13, so 13000 ms.
					var msLeft = (int)((endtime - DateTimeCache.UtcNow).TotalSeconds + 1.0) * 1000;
					return await PostDeviceCodeLoginAsync(codeResponse.deviceCode, codeResponse.userCode, msLeft);
				}
				catch (ErrorInfo ei)
				{
					// This 401 message means the user has not approved yet, so wait 200 ms and
					// poll again; any other error ends the login.
					if (ei.status == 401 && ei.message.Contains("Authorization not authorized"))
					{
						await Task.Delay(200);
						continue;
					}
					throw;
				}
			}

			// Reached only after the deadline passes without approval.
			throw new ErrorInfo("Timed Out", 401);
		}

		/// <summary>
		/// The page, sort and limit come from the request's query string.
		/// </summary>
		public Task<PaginatedResponse<UserProfileInfoRest>> GetUserProfilesAsync(PaginatedRequest req) => RestQueryCommon.DoJsonGet<PaginatedResponse<UserProfileInfoRest>>(nri, e, "/" + e.ApiPath() + "/users?" + req.ToQueryString());

		/// <summary>
		/// Collects every page into one list, starting at page 1.
		/// </summary>
		public async Task<List<UserProfileInfoRest>> GetAllUserProfilesAsync()
		{
			List<UserProfileInfoRest> profiles = new List<UserProfileInfoRest>();

			await AccrueAllUserProfiles(1, profiles);

			return profiles;
		}

		/// <summary>
		/// Fetches 100 profiles per page sorted by email and recurses while more pages remain; with
		/// pages = 3 it requests pages 1, 2 and 3, so the recursion depth equals the page count.
		/// </summary>
		async Task AccrueAllUserProfiles(int page, List<UserProfileInfoRest> soFar)
		{
			var response = await GetUserProfilesAsync(new PaginatedRequest() { page = page, sortBy = "email", limit = 100 });
			soFar.AddRange(response.docs);
			if (response.pages > page)
				await AccrueAllUserProfiles(page + 1, soFar);
		}

		public Task<UserProfileInfoRest> GetUserProfileAsync() => RestQueryCommon.DoJsonGet<UserProfileInfoRest>(nri, e, "/" + e.ApiPath() + "/profile");
		public Task<UserProfileInfoRest> GetUserProfileAsync(string id) => RestQueryCommon.DoJsonGet<UserProfileInfoRest>(nri, e, "/" + e.ApiPath() + "/profile/" + id);
		public Task UpdateUserProfileAsync(UserProfileInfoRest profilePatch) => RestQueryCommon.DoJsonPut<UserProfileInfoRest>(nri, e, "/" + e.ApiPath() + "/profile", profilePatch); // Updates fields in the user's profile that are non-default
		
		public Task UpdateUserPicture(string newFileName, Stream stream, bool closeStream, IProcessFeedback pf = null) {
			// Only the file-name part is sent; "C:\pics\me.png" becomes "me.png". closeStream and
			// pf are passed through unchanged.
			return RestQueryCommon.DoQueryAndDataPost(nri, e, "/" + e.ApiPath() + "/profile/picture", new SimpleUploadReq() { fileName = Path.GetFileName(newFileName) }, stream, closeStream, pf);
		}

		/// <summary>
		/// Same upload as UpdateUserPicture, but it always closes the stream and allows 30 seconds.
		/// </summary>
		public Task PostProfilePic(string fileName, Stream stream) => RestQueryCommon.DoQueryAndDataPost(nri, e, "/" + e.ApiPath() + "/profile/picture", new SimpleUploadReq() { fileName = Path.GetFileName(fileName) }, stream, true, timeOutMs: 30000);

		/// <summary>
		/// Query for picture uploads; "my pic.png" gives "filename=my%20pic.png", with no leading
		/// '&amp;'.
		/// </summary>
		internal class SimpleUploadReq : IToQueryString
		{
			public string fileName;
			public string ToQueryString()
			{
				var q = new System.Text.StringBuilder();
				q.Append("filename=" + Uri.EscapeDataString(fileName));
				return q.ToString();
			}
		}

		public class UserPasswordChangeRequest
		{
			public string currentPassword;
			public string newPassword;
		}
		// change password  -- change yourself -- if a role has password write permission then you have permission to change another user's password.
		public Task UpdateUserPasswordAsync(UserPasswordChangeRequest changeReq) => RestQueryCommon.DoJsonPut<UserPasswordChangeRequest>(nri, e, "/" + e.ApiPath() + "/profile/password", changeReq);

		/// <summary>
		/// The RoleApplication constants are the string values that appear in applications; roles
		/// are read from GetRolesAsync.
		/// </summary>
		public class RoleRest
		{
			public const string RoleApplication_ApiKeys = "apikeys";
			public const string RoleApplication_Guests = "geusts";
			public const string RoleApplication_InstantLinks = "instant-links";
			public const string RoleApplication_RoomMembers = "room-members";
			public const string RoleApplication_RoomScripts = "room-scripts";
			public const string RoleApplication_System = "system";
			public const string RoleApplication_Users = "users";

			public string[] applications;
			public string customerId;
			public string description;
			public bool enabled;
			public string id;
			public string name;
			public string[] policies;
			public int? level;
			public Dictionary<string, string> tags;
		}

		/// <summary>
		/// One page of roles plus totals, in the paginated style used elsewhere.
		/// </summary>
		public class ListRolesResponse
		{
			public RoleRest[] roles;
			public int total;
			public int page;
			public int pages;
		}
        
		public Task<ListRolesResponse> GetRolesAsync() => RestQueryCommon.DoJsonGet<ListRolesResponse>(nri, e, "/" + e.ApiPath() + "/roles");

		public class UpdateUserMetadataRequest
		{
			/// <summary>
			/// Starts as an empty dictionary so callers can add entries without creating one.
			/// </summary>
			public Dictionary<string, string> userMetadata = new Dictionary<string, string>();
		}

		/// <summary>
		/// PUT of key/value pairs to the current user's metadata.
		/// </summary>
		public async Task SetSelfUserMetadataAsync(UpdateUserMetadataRequest req)
		{
			await RestQueryCommon.DoJsonPut<UpdateUserMetadataRequest>(nri, e, "/" + e.ApiPath() + "/user/metadata", req);
		}

		public class DeleteUserMetadataRequest
		{
			public string[] keys;
		}
		/// <summary>
		/// DELETE that carries a JSON body listing the keys to remove.
		/// </summary>
		public async Task DeleteSelfUserMetadataAsync(DeleteUserMetadataRequest req)
			=> await RestQueryCommon.DoJsonDelete<DeleteUserMetadataRequest>(nri, e, "/" + e.ApiPath() + "/user/metadata", req);
        
		public class ApiKeyData
		{
			public string id;
			public DateTime createdAt;
			public bool enabled;
			public string key;
			public DateTime lastUsed;
			public string name;
			public string[] roles;
			public DateTime updatedAt;
			public string user;
			public int version;
		}

		public class CreateApiKeyRequest
		{
			public string name;
		}
		/// <summary>
		/// The create response repeats the key data and adds secret, which ApiKeyData does not
		/// carry.
		/// </summary>
		public class CreateApiKeyResponse : ApiKeyData
		{
			public string secret;
		}
		public async Task<CreateApiKeyResponse> PostCreateApiKey(CreateApiKeyRequest req)
		{
			// Creates a personal key for the logged-in user.
			return await RestQueryCommon.DoJsonPost<CreateApiKeyRequest, CreateApiKeyResponse>(nri, e, "/" + e.ApiPath() + "/api-keys/personal", req);
		}
	}

	// Low overhead querying (eg. local editor where we'd like minimal latency)
	// REST 'client' that does JSON
	public class RestWorkCommunication
	{
		private readonly RestApiEndpoint e;
		private readonly INetworkRequestImplementation nri;

		/// <summary>
		/// Read straight from the endpoint on each access.
		/// </summary>
		public string Server { get { return e.Server; } }
		/// <summary>
		/// Exposes the endpoint's current authorization token.
		/// </summary>
		public string ServerToken { get { return e.AuthorizationToken; } }

		/// <summary>
		/// Unlike RestUserCommunication, this class always uses
		/// FrameworkNetworkRequestImplementation.
		/// </summary>
		public RestWorkCommunication(RestApiEndpoint endpoint)
		{
			e = endpoint;
			this.nri = new FrameworkNetworkRequestImplementation();
		}
		/// <summary>
		/// Wire shape for work login; only the API-key method is built from it here.
		/// </summary>
		internal class ActualLoginRequestWork
		{
			public string method;
			public string accessKey;
			public string accessToken;
			public int? tokenTtl;
		}

		public class ApiKeyLoginRequestWork
		{
			public string accessKey;
			public string accessToken;
			public int? tokenTtl;
		}

		public Task<TokenResult> PostApiKeyLoginAsync(ApiKeyLoginRequestWork login)
		{
			ActualLoginRequestWork req = new ActualLoginRequestWork() { method = "api-key", accessKey = login.accessKey, accessToken = login.accessToken, tokenTtl = login.tokenTtl };
			// Fixed "/work/login" route; ApiPath() plays no part in this class's routes.
			return RestQueryCommon.DoJsonPost<ActualLoginRequestWork, TokenResult>(nri, e, "/work/login", req);
		}

		public Task<RestMetaCommunication.ServerMetadata> GetServerMetadataAsync() => RestQueryCommon.DoJsonGet<RestMetaCommunication.ServerMetadata>(nri, e, "/work/settings");

		public Task<RestMetaCommunication.ProductInfo> GetProductInfo(string productId) => RestQueryCommon.DoJsonGet<RestMetaCommunication.ProductInfo>(nri, e, "/work/products/" + productId);

		/// <summary>
		/// The three helpers differ only in the product id segment.
		/// </summary>
		public Task<RestMetaCommunication.ProductInfo> GetImporterProductInfo() => GetProductInfo("importer");
		public Task<RestMetaCommunication.ProductInfo> GetImporterSecondaryProductInfo() => GetProductInfo("importer-secondary");
		public Task<RestMetaCommunication.ProductInfo> GetRendererProductInfo() => GetProductInfo("renderer");

        public class UploadObjectThumbnailRequest
        {
            public string _id;
        }

        /// <summary>
        /// Query for asset uploads, built with a leading '&amp;'; for example, length 2048 and
        /// assetParameter "a b" give
        /// "&amp;md5Hash=&lt;hash&gt;&amp;filelength=2048&amp;assetParameter=a%20b". md5Hash is not
        /// escaped.
        /// </summary>
        public class UploadObjectAssetRequest : IToQueryString
        {
            public string _id;
            public string md5Hash;
            public long filelength;
            public string assetParameter;
            public string assetCategoryParameter;

            public string ToQueryString()
            {
                var q = new System.Text.StringBuilder();
                q.Append("&md5Hash=" + md5Hash);
                q.Append("&filelength=" + filelength.ToString());
                // Blank or whitespace-only parameters are left out of the query.
                if (!string.IsNullOrWhiteSpace(assetParameter))
                    q.Append("&assetParameter=" + Uri.EscapeDataString(assetParameter));
                if (!string.IsNullOrWhiteSpace(assetCategoryParameter))
                    q.Append("&assetCategoryParameter=" + Uri.EscapeDataString(assetCategoryParameter));
                return q.ToString();
            }
        }

		public class UploadObjectCanonicalRequest : IToQueryString
		{
			public string _id;
			public string md5Hash;
			public long filelength;

			/// <summary>
			/// When set, the box is sent as six mn/mx coordinates.
			/// </summary>
			public Velletra.Base.Math.AxisAlignedBoundingBox aabb;
			public string holoVersion;
			public string assetParameter;
			/// <summary>
			/// Defaults to ProcessedObject unless the caller sets another category.
			/// </summary>
			public UploadObjectInfoCategory category = UploadObjectInfoCategory.ProcessedObject;
			public Dictionary<string, string> metadata = new Dictionary<string, string>();
		
			public string ToQueryString()
			{
				var sb = new System.Text.StringBuilder();
				sb.Append("&md5Hash=" + md5Hash);
				sb.Append("&filelength=" + filelength.ToString());
				// Enum name in lower case; ProcessedObject becomes "processedobject".
				sb.Append("&category=" + category.ToString().ToLowerInvariant());
				if (aabb != null)
					sb.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "&mnx={0:F}&mny={1:F}&mnz={2:F}&mxx={3:F}&mxy={4:F}&mxz={5:F}", aabb.min.X, aabb.min.Y, aabb.min.Z, aabb.max.X, aabb.max.Y, aabb.max.Z));
				if (holoVersion != null)
					sb.Append("&holoVersion=" + Uri.EscapeDataString(holoVersion));
				if (!string.IsNullOrWhiteSpace(assetParameter))
					sb.Append("&assetParameter=" + Uri.EscapeDataString(assetParameter));

				// Each metadata entry becomes one extra query parameter with both key and value
				// escaped; a null dictionary adds nothing.
				metadata?.ForEach(kv => sb.Append("&" + Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));

				return sb.ToString();
			}
		}

        public class UploadRoomThumbnailRequest
        {
            public string _id;
        }

        /// <summary>
        /// The object id from the request forms the path, and int.MaxValue is passed where
        /// PostProfilePic passes timeOutMs.
        /// </summary>
        public Task<UploadObjectInfo> PostUploadObjectCanonical(UploadObjectCanonicalRequest req, Stream dataStream, bool closeStream, IProcessFeedback pf = null) { return RestQueryCommon.DoQueryAndDataPost<UploadObjectCanonicalRequest, UploadObjectInfo>(nri, e, "/work/objects/" + req._id + "/asset/canonical", req, dataStream, closeStream, pf, int.MaxValue); }
		/// <summary>
		/// The asset kind becomes the last path segment, as the lower-cased enum name.
		/// </summary>
		public Task<UploadObjectInfo> PostUploadObjectAsset(UploadObjectAssetRequest req, ObjectAssetCategoryEnum oac, Stream dataStream, bool closeStream, IProcessFeedback pf = null) { return RestQueryCommon.DoQueryAndDataPost<UploadObjectAssetRequest, UploadObjectInfo>(nri, e, "/work/objects/" + req._id + "/asset/" + oac.ToString().ToLower(), req, dataStream, closeStream, pf, int.MaxValue); }
		/// <summary>
		/// Thumbnails carry no query parameters, so NilQueryString stands in for the request.
		/// </summary>
		public Task<UploadObjectInfo> PostUploadObjectThumbnail(UploadObjectThumbnailRequest req, Stream dataStream, bool closeStream, IProcessFeedback pf = null) { return RestQueryCommon.DoQueryAndDataPost<NilQueryString, UploadObjectInfo>(nri, e, "/work/objects/" + req._id + "/thumbnail", new NilQueryString(), dataStream, closeStream, pf, int.MaxValue); }

        public Task<RoomMetadataRest> PostUploadRoomThumbnail(UploadRoomThumbnailRequest req, Stream dataStream, bool closeStream, Action<RoomMetadataRest> successCb,
            Action<ErrorInfo> errorCb, Action<ProgressUpdate> progressCb = null, IProcessFeedback pf = null)
        {
            // Only the room id, stream, closeStream and pf reach the upload; the awaited task
            // yields the room metadata.
            return RestQueryCommon.DoQueryAndDataPost<NilQueryString, RoomMetadataRest>(nri, e, "/work/rooms/" + req._id + "/thumbnail", new NilQueryString(), dataStream, closeStream, pf, int.MaxValue);
        }

        /// <summary>
        /// Not async, so a blank id throws ArgumentException at the call itself rather than when
        /// the task is awaited.
        /// </summary>
        public Task<UploadObjectInfo> GetObjectAsync(string contentId)
        {
            if (string.IsNullOrWhiteSpace(contentId))
            {
                throw new ArgumentException("GetObject: contentId cannot be null or empty.");
            }

            return RestQueryCommon.DoJsonGet<UploadObjectInfo>(nri, e, "/work/objects/" + contentId);
        }

        /// <summary>
        /// Same synchronous argument check as GetObjectAsync; the delete goes to
        /// "/work/object/&lt;id&gt;".
        /// </summary>
        public Task DeleteObject(string contentId)
        {
            if (string.IsNullOrWhiteSpace(contentId))
            {
                throw new ArgumentException("DeleteObject: contentId cannot be null or empty.");
            }

            return RestQueryCommon.DoJsonDelete(nri, e, "/work/object/" + contentId);
        }
    }
}
