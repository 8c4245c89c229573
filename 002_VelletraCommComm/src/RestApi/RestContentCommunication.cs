/*
 * Sends object-instantiation and soft-delete requests for content objects to the class's url as
 * JSON and returns the server's ErrorInfo. Both methods send, hand back the decoded reply whether
 * it reports success or not, and on a FormatException log it and return the
 * EmptyResponseFromServer error instead.
 */
#nullable enable
using Velletra.Base;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestContentCommunication
    {
        /// <summary>
        /// Handles pushing new property content to all clients
        /// </summary>
        public class UpdateObjectMemberRequestJson
        {
            public InstanceProperty[] Properties { get; set; }
        }

        public async Task<ErrorInfo> InstantiateObject(string jwt, ObjectInstantiationRequest req)
        {
            try
            {
                // POST with req as the JSON body and no query string; the decoded ErrorInfo is
                // returned unchanged, so the caller checks success.
                var response = await RestUtils.SendRequest<ErrorInfo>(jwt, req, url, DataMarshalType.Json, HTTPMethodType.POST, null);

                return response;
            }
            catch (FormatException e)
            {
                // Only FormatException is caught; any other exception from SendRequest reaches the
                // awaiting caller.
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }

        public async Task<ErrorInfo> SoftDeleteObject(string jwt)
        {
            try
            {
                // DELETE to the base url itself with no body and no query string.
                var response = await RestUtils.SendRequest<ErrorInfo>(jwt, null, url, DataMarshalType.Json, HTTPMethodType.DELETE, null);

                return response;
            }
            catch (FormatException e)
            {
                VelletraLogger.LogError(e.ToString());
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }


        public class ObjectInstantiationRequest
        {
            public string objectId;
            public string objectClassName;
            public string objectInstanceName;
            public InstantiationProperty[] objectProperties;
        }
    }
}
#nullable disable
