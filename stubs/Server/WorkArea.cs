// Stand-in for the backend's organisation (work) endpoints under /work: API-key login, server settings, product
// info, an object's canonical file (checked against the MD5 hash and length in the query, with its bounds and
// metadata), its other assets and thumbnail, room thumbnails, reading and deleting an object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;
using static Server.MetaArea;

namespace Server
{
    public class WorkArea : IBackendArea
    {
        static readonly string[] BoundNames = { "mnx", "mny", "mnz", "mxx", "mxy", "mxz" };
        static readonly string[] FixedNames = BoundNames.Concat(new[] { "md5Hash", "filelength", "category", "holoVersion", "assetParameter", "assetCategoryParameter" }).ToArray();

        record WorkLoginBody(string method, string accessKey, string accessToken, int? tokenTtl);

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            root.MapPost("/work/login", async (HttpContext ctx) =>
            {
                var b = await Body<WorkLoginBody>(ctx);
                if (b?.method != "api-key")
                    return Error(400, "ValidationError", "Work logins use the api-key method.");
                lock (s.Lock)
                {
                    if (b.accessKey == null || !s.ApiKeys.TryGetValue(b.accessKey, out var key) || key.SecretHash != BackendState.Hash(key.Key, b.accessToken ?? ""))
                        return Error(401, "InvalidApiKey", "The API key or its secret is wrong.");
                    key.LastUsed = DateTime.UtcNow;
                    string token = s.IssueToken(key.UserId, TimeSpan.FromSeconds(b.tokenTtl ?? 12 * 3600));
                    return Results.Json(new { token, domain = ctx.Request.Headers["X-Customer-Domain"].FirstOrDefault() });
                }
            });

            root.MapGet("/work/settings", (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return Results.Json(Settings(Customer(s, ctx, out var c, out _) ? c.SystemSettings : s.GlobalSettings));
            });

            root.MapGet("/work/products/{id}", (HttpContext ctx, string id) => s.Caller(ctx) == null ? Unauthorized : GetProduct(s, id));

            root.MapPost("/work/objects/{id}/asset/{category}", async (HttpContext ctx, string id, string category) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                string cat = category switch { "canonical" => "Canonical", "lod" => "Lod", _ => null };
                if (cat == null || !Guid.TryParse(id, out _))
                    return Error(400, "ValidationError", $"'{id}' is no object id or '{category}' no asset category.");
                var q = ctx.Request.Query;
                byte[] data = await ReadBody(ctx);
                if (data.Length == 0 || q["filelength"] != data.Length.ToString(CultureInfo.InvariantCulture) ||
                    !string.Equals(q["md5Hash"], Convert.ToHexString(MD5.HashData(data)), StringComparison.OrdinalIgnoreCase))
                    return Error(400, "ChecksumMismatch", "The file's length or MD5 hash differs from the query.");
                float[] bounds = null;
                if (cat == "Canonical")
                {
                    if (q["category"] != "processedobject")
                        return Error(400, "ValidationError", $"Unknown object category '{q["category"]}'.");
                    if (BoundNames.Any(q.ContainsKey))
                    {
                        bounds = new float[6];
                        for (int i = 0; i < 6; i++)
                            if (!float.TryParse(q[BoundNames[i]], NumberStyles.Float, CultureInfo.InvariantCulture, out bounds[i]))
                                return Error(400, "ValidationError", $"Bound {BoundNames[i]} '{q[BoundNames[i]]}' is no number.");
                    }
                }
                lock (s.Lock)
                {
                    if (!s.WorkObjects.TryGetValue(id, out var o))
                    {
                        if (cat != "Canonical")
                            return NoObject(id);
                        s.WorkObjects[id] = o = new WorkObject { Id = id, OwnerId = a.Id };
                    }
                    if (cat == "Canonical")
                    {
                        o.Bounds = bounds;
                        o.HoloVersion = q["holoVersion"];
                        o.Metadata = q.Where(kv => !FixedNames.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value.ToString());
                    }
                    string assetParameter = q["assetParameter"], assetCategoryParameter = q["assetCategoryParameter"];
                    var old = o.Assets.Find(x => x.Category == cat && x.AssetParameter == assetParameter && x.AssetCategoryParameter == assetCategoryParameter);
                    if (old != null)
                    {
                        s.RemoveStoredFile(old.Url);
                        o.Assets.Remove(old);
                    }
                    o.Assets.Add(new WorkAsset
                    {
                        Category = cat, Url = s.StoreFile(ctx, data, category + ".bin"), Length = data.Length, Md5Hash = q["md5Hash"],
                        AssetParameter = assetParameter, AssetCategoryParameter = assetCategoryParameter
                    });
                    return Results.Json(ObjectJson(o));
                }
            });

            root.MapPost("/work/objects/{id}/thumbnail", async (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                byte[] data = await ReadBody(ctx);
                lock (s.Lock)
                {
                    if (!s.WorkObjects.TryGetValue(id, out var o))
                        return NoObject(id);
                    if (data.Length == 0)
                        return Error(400, "ValidationError", "The thumbnail is empty.");
                    s.RemoveStoredFile(o.ThumbnailUrl);
                    o.ThumbnailUrl = s.StoreFile(ctx, data, "thumbnail.png");
                    return Results.Json(ObjectJson(o));
                }
            });

            root.MapPost("/work/rooms/{id}/thumbnail", async (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                byte[] data = await ReadBody(ctx);
                lock (s.Lock)
                {
                    if (!s.RoomNames.TryGetValue(id, out var name))
                        return Error(404, "RoomNotFound", $"No room has the id '{id}'.");
                    if (data.Length == 0)
                        return Error(400, "ValidationError", "The thumbnail is empty.");
                    s.RemoveStoredFile(s.RoomThumbnails.GetValueOrDefault(id));
                    s.RoomThumbnails[id] = s.StoreFile(ctx, data, "thumbnail.png");
                    return Results.Json(new { _id = id, name, thumbnailContentUrl = s.RoomThumbnails[id] });
                }
            });

            root.MapGet("/work/objects/{id}", (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.WorkObjects.TryGetValue(id, out var o) ? Results.Json(ObjectJson(o)) : NoObject(id);
            });

            root.MapDelete("/work/object/{id}", (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    if (!s.WorkObjects.Remove(id, out var o))
                        return NoObject(id);
                    foreach (var url in o.Assets.Select(x => x.Url).Append(o.ThumbnailUrl))
                        s.RemoveStoredFile(url);
                    return Results.NoContent();
                }
            });
        }

        static IResult NoObject(string id) => Error(404, "ObjectNotFound", $"No object has the id '{id}'.");

        static object ObjectJson(WorkObject o) => new
        {
            userId = o.OwnerId, contentId = o.Id,
            assets = o.Assets.Select(x => new { assetCategory = x.Category, url = x.Url, length = x.Length, md5Hash = x.Md5Hash, assetParameter = x.AssetParameter, assetCategoryParameter = x.AssetCategoryParameter })
        };
    }
}
