using Velletra.Base;
using System;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The url-based object update: the call goes through RestUtils to the object's url given to the constructor
    /// (e.g. "https://host/api/object/room/{roomId}/{objectId}").
    /// </summary>
    public partial class RestContentCommunication
    {
        public readonly string url;

        public RestContentCommunication(string url) : base(null, default)
        {
            this.url = url;
        }

        public async Task<ServerResult<ErrorInfo>> UpdateObject(string jwt, UpdateObjectMemberRequestJson req)
        {
            try
            {
                // Only the Properties array is sent, so the request body is a bare JSON array
                // rather than an object with a Properties member.
                return await RestUtils.SendRequest<ErrorInfo>(jwt, req.Properties, url, DataMarshalType.Json, HTTPMethodType.PATCH, null);
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            // Reached only after a FormatException was caught and logged. Any other exception
            // propagates to the caller.
            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }
}
