/*
 * Posts a raw JSON query with a JWT to the REST API's query endpoint and reports only whether the
 * request succeeded.
 */
using Velletra.Base;
using System.Threading.Tasks;
using static Velletra.Base.RestUtils;

namespace Velletra.Comm.Comm.RestApi
{
    public static class QueryRequest
    {
        public static async Task<bool> SendQueryRequest(VelletraTask ct, string jwt, string rawQueryRequestJson)
        {
            // Send the data
            var response = await RestUtils.SendRequest<ErrorInfo>(jwt, rawQueryRequestJson, $"{RestUtils.baseUrl}/api/query", DataMarshalType.ProcessedJson);

            return response.success;
        }

    }
}
