// Stand-in for the backend's room data endpoints: a room's collaboration session (its file, quality settings file
// and metadata, as the session's publisher left them) and the room's journal cache.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public partial class BackendState
    {
        public readonly Dictionary<string, (string path, string qualityFilePath, JsonObject metadata)> CollabSessions = new Dictionary<string, (string, string, JsonObject)>();
        public readonly Dictionary<string, string> JournalCaches = new Dictionary<string, string>();

        /// <summary>
        /// Publishes a room's collaboration session; metadataJson is the session's metadata object.
        /// </summary>
        public void PublishCollabSession(string roomId, string path, string qualityFilePath, string metadataJson)
        {
            lock (Lock) CollabSessions[roomId] = (path, qualityFilePath, JsonNode.Parse(metadataJson).AsObject());
        }

        public void StoreJournalCache(string roomId, string cacheData)
        {
            lock (Lock) JournalCaches[roomId] = cacheData;
        }
    }

    public class RoomDataArea : IBackendArea
    {

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapGet("/meta/room/collab_file/{roomId}", (HttpContext ctx, string roomId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    if (!s.CollabSessions.TryGetValue(roomId, out var session))
                        return Error(404, "CollabSessionNotFound", $"Room {roomId} has no collaboration session.");
                    var file = new { path = session.path, qualitySettingInfo = new { filePath = session.qualityFilePath } };
                    return Results.Json(new { file.path, file.qualitySettingInfo, fileInfo = file, metadata = session.metadata });
                }
            });

            api.MapGet("/room/{roomId}/journalcacheraw", (HttpContext ctx, string roomId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.JournalCaches.TryGetValue(roomId, out var cache)
                        ? Results.Json(new { cacheData = cache })
                        : Error(404, "JournalCacheNotFound", $"Room {roomId} has no journal cache.");
            });
        }
    }
}
