/*
 * Loads a room's journal cache as one raw string from the journalcacheraw path under a stored base
 * url, returning the EmptyResponseFromServer error instead of throwing when SendRequest fails.
 */
using Velletra.Base;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    public class RestRoomDataCommunicationV2
    {
        public class JournalCacheDataRaw
        {
            public string cacheData { get; set; }
        }

        public readonly string url;
        
        public RestRoomDataCommunicationV2(string url)
        {
            this.url = url;
        }

        public async Task<ServerResult<JournalCacheDataRaw>> LoadJournalCacheData(string jwt)
        {
            try
            {
                // GET with the caller's jwt and no body; the reply's cacheData string comes back
                // without further parsing.
                return await RestUtils.SendRequest<JournalCacheDataRaw>(jwt, null, $"{url}/journalcacheraw", DataMarshalType.Json, HTTPMethodType.GET);
            }
            catch (Exception e)
            {
                // Catches every exception type, not only FormatException, so any failure in
                // SendRequest ends at the error return below.
                VelletraLogger.LogError($"Exception requesting journal cache data from server: {e.ToString()}");
            }

            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }
}
