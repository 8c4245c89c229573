using Velletra.Base;
using System;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The url-based room session: each call goes through RestUtils to the room's url given to the constructor
    /// (the room under the API, e.g. "https://host/api/room/{roomId}").
    /// </summary>
    public partial class RestRoomCommunication
    {
        /// <summary>
        /// Every route is built as url + "/segment", so a url that ends in "/" gives a double slash
        /// in each route.
        /// </summary>
        public readonly string url;

        /// <summary>
        /// Passes no endpoint and the default token to the base constructor; the calls in this part
        /// address the server only through url and RestUtils.
        /// </summary>
        public RestRoomCommunication(string url) : base(null, default)
        {
            this.url = url;
        }

        /// <summary>
        /// Gets the room ID associated with the current JWT
        /// </summary>
        /// <param name="jwt"></param>
        /// <returns></returns>
        public async Task<RoomIdResp?> GetRoomId(string jwt)
        {
            try
            {
                // NilQueryString sends the GET with no query parameters.
                var response = await RestUtils.SendRequest<RoomIdResp>(jwt, new NilQueryString(), $"{url}/roomid", DataMarshalType.Json, HTTPMethodType.GET, null);

                // A failed response is logged whole and falls through to null, so a null result
                // stands for both a server error and a format error.
                if (response.success)
                    return response.data;
                else
                    VelletraLogger.LogError($"Error getting room ID: {response}");
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError("Error getting room ID: " + e.ToString());
            }

            return null;
        }

        public async Task<ServerResult<JoinCodeResponseData>> JoinRoomByCode(JoinCodeData code)
        {
            try
            {
                // Sent with no JWT and with no HTTP method given, so the request uses RestUtils'
                // default method.
                return await RestUtils.SendRequest<JoinCodeResponseData>(null, code, $"{url}/joinroombycode", DataMarshalType.Json);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public Task<ServerResult<JoinConfigResponseData>> GetJoinConfig(string jwt)
        {
            // The GET carries no body (null), only the JWT.
            return RestUtils.SendRequest<JoinConfigResponseData>(jwt, null, $"{url}/joinconfig", DataMarshalType.Json, HTTPMethodType.GET);
        }

        public Task<ServerResult<ErrorInfo>> UpdateMemberRoles(string jwt, UpdateMemberRolesRequest request)
        {
            return RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/roles", DataMarshalType.Json, HTTPMethodType.POST);
        }

        public Task<ServerResult<ErrorInfo>> UpdateRoomMemberMetadata(string jwt, UpdateRoomMemberMetadataRequest request)
        {
            return RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/updatemeta", DataMarshalType.Json, HTTPMethodType.POST);
        }

        public Task<ServerResult<ErrorInfo>> RemoveUserFromRoom(string jwt, RemoveUserFromRoomRequest request)
        {
            return RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/adminremoveuser", DataMarshalType.Json, HTTPMethodType.POST);
        }


        /// <summary>
        /// Both arguments are optional; either one that is left null is copied into the request as
        /// null.
        /// </summary>
        public async Task<ServerResult<ErrorInfo>> SendThumbnailData(string jwt, string b64EncodedPng = null, string targetAssetId = null)
        {
            try
            {
                var request = new UploadRoomThumbnailRequest
                {
                    b64EncodedPng = b64EncodedPng,
                    targetAsset = targetAssetId
                };

                return await RestUtils.SendRequest<ErrorInfo>(jwt, request, $"{url}/thumbnail", DataMarshalType.Json);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            // Reached only after a FormatException has been caught and logged.
            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }
}
