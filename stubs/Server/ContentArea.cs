// Stand-in for the backend's room content endpoints: a room's objects listed (v1 whole; v2 filtered by type with
// "image/*" wildcards, name substring and date range, sorted, and paged by limit with a next-page cursor), uploaded
// as multipart forms (a new object, one placed in the room, or another asset of an object), imported, instantiated
// by name, their metadata (bounds read from an OBJ file's vertices), downloaded, deleted, their properties updated
// (a JSON array of key and value) and queried (a JSON object whose members must equal the object's id, roomId, name or
// contentType). The v2 epoch filter is not kept: objects have no epochs here.
using System;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public class StoredAsset
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string Category;
        public string FileName;
        public string ContentType;
        public byte[] Bytes;
        public string Md5 => Bytes == null ? null : Convert.ToHexString(MD5.HashData(Bytes)).ToLowerInvariant();
    }

    public class StoredObject
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string RoomId;
        public string UserId;
        public string Name;
        public string ContentType;
        public string Extension;
        public string ImportPath;
        public string InstanceOf;
        public DateTime CreatedAt = DateTime.UtcNow;
        public DateTime ModifiedAt = DateTime.UtcNow;
        public float[] Bounds = new float[6];
        public List<StoredAsset> Assets = new List<StoredAsset>();
        public Dictionary<string, string> Properties = new Dictionary<string, string>();

        public StoredObject CopyTo(string roomId) => new StoredObject
        {
            RoomId = roomId, UserId = UserId, Name = Name, ContentType = ContentType, Extension = Extension, ImportPath = ImportPath,
            InstanceOf = InstanceOf, CreatedAt = CreatedAt, ModifiedAt = ModifiedAt, Bounds = (float[])Bounds.Clone(), Assets = Assets.ToList()
        };
    }

    public partial class BackendState
    {
        public readonly List<StoredObject> Objects = new List<StoredObject>();

        public IEnumerable<StoredObject> ObjectsOf(string roomId) => Objects.Where(o => o.RoomId == roomId);

        public void CopyObjects(string fromRoomId, string toRoomId)
        {
            lock (Lock)
                Objects.AddRange(ObjectsOf(fromRoomId).Select(o => o.CopyTo(toRoomId)).ToList());
        }

        public void RemoveObjects(string roomId)
        {
            lock (Lock)
                Objects.RemoveAll(o => o.RoomId == roomId);
        }
    }

    public class ContentArea : IBackendArea
    {
        record ImportBody(string objectName, string importPath, Guid? roomId);
        record InstantiateBody(string roomId, string canonicalName);
        record PropertyBody(string key, string value);

        static readonly Dictionary<string, Func<StoredObject, string>> QueryFields = new Dictionary<string, Func<StoredObject, string>>
        {
            ["id"] = o => o.Id, ["roomId"] = o => o.RoomId, ["name"] = o => o.Name, ["contentType"] = o => o.ContentType
        };

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapGet("/object/room/{roomId}", (HttpContext ctx, string roomId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.Room(roomId) == null ? NoRoom : Results.Json(new { members = s.ObjectsOf(roomId).Select(Listed).ToList() });
            });

            api.MapGet("/object/room/{roomId}/v2", (HttpContext ctx, string roomId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.Room(roomId) == null ? NoRoom : ListV2(s.ObjectsOf(roomId), ctx.Request.Query);
            });

            api.MapPost("/object_asset/room/v2", async (HttpContext ctx) => { return await Upload(s, ctx, instantiate: false); });
            api.MapPost("/object_asset/v2_instantiation", async (HttpContext ctx) => { return await Upload(s, ctx, instantiate: true); });

            api.MapPost("/object_asset/v2", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                if (a == null)
                    return Unauthorized;
                var (form, file, bytes) = await ReadForm(ctx);
                if (file == null)
                    return Error(400, "ValidationError", "The form needs a file.");
                lock (s.Lock)
                {
                    var o = s.Objects.FirstOrDefault(x => x.Id == Field(form, "objectId"));
                    if (o == null)
                        return Error(404, "ObjectNotFound", $"No object {form["objectId"]} for the asset.");
                    o.Assets.Add(new StoredAsset { Category = "Unrecognized", FileName = Field(form, "name") ?? file.FileName, ContentType = Field(form, "contentType"), Bytes = bytes });
                    o.ModifiedAt = DateTime.UtcNow;
                    return Results.Json(Info(o, ctx));
                }
            });

            api.MapPost("/object/import", async (HttpContext ctx) =>
            {
                var a = s.Caller(ctx);
                var b = await RoomsArea.ReadBody<ImportBody>(ctx);
                if (a == null)
                    return Unauthorized;
                if (string.IsNullOrWhiteSpace(b?.objectName) || string.IsNullOrWhiteSpace(b.importPath))
                    return Error(400, "ValidationError", "An import needs the object's name and the import path.");
                lock (s.Lock)
                {
                    if (s.Room(b.roomId?.ToString("D")) == null)
                        return NoRoom;
                    var o = new StoredObject { RoomId = b.roomId.Value.ToString("D"), UserId = a.Id, Name = b.objectName, ImportPath = b.importPath, Extension = Path.GetExtension(b.importPath) };
                    s.Objects.Add(o);
                    return Results.Json(new { objectId = o.Id, roomId = o.RoomId });
                }
            });

            api.MapPost("/object/instantiate", async (HttpContext ctx) =>
            {
                var b = await RoomsArea.ReadBody<InstantiateBody>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    if (s.Room(b?.roomId) == null)
                        return NoRoom;
                    var canonical = s.ObjectsOf(b.roomId).FirstOrDefault(o => o.InstanceOf == null && string.Equals(o.Name, b.canonicalName, StringComparison.OrdinalIgnoreCase));
                    if (canonical == null)
                        return Error(404, "ObjectNotFound", $"No object named '{b.canonicalName}' in the room.");
                    var instance = canonical.CopyTo(b.roomId);
                    instance.InstanceOf = canonical.Id;
                    instance.CreatedAt = instance.ModifiedAt = DateTime.UtcNow;
                    s.Objects.Add(instance);
                    return Results.Text(instance.Id);
                }
            });

            api.MapGet("/object/room/{roomId}/{objectId}/metadata/intellitypemetadata", (HttpContext ctx, string roomId, string objectId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                {
                    var o = s.ObjectsOf(roomId).FirstOrDefault(x => x.Id == objectId);
                    if (o == null)
                        return Error(404, "ObjectNotFound", $"No object {objectId} in room {roomId}.");
                    var bb = o.Bounds;
                    return Results.Json(new
                    {
                        mnx = bb[0], mny = bb[1], mnz = bb[2], mxx = bb[3], mxy = bb[4], mxz = bb[5], holoVersion = (string)null,
                        metadata = new Dictionary<string, string> { ["name"] = o.Name, ["contentType"] = o.ContentType, ["extension"] = o.Extension }
                    });
                }
            });

            api.MapDelete("/object/room/{roomId}/{objectId}", (HttpContext ctx, string roomId, string objectId) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                lock (s.Lock)
                    return s.Objects.RemoveAll(o => o.RoomId == roomId && o.Id == objectId) == 0
                        ? Error(404, "ObjectNotFound", $"No object {objectId} in room {roomId}.")
                        : Results.NoContent();
            });

            api.MapPatch("/object/room/{roomId}/{objectId}", async (HttpContext ctx, string roomId, string objectId) =>
            {
                var b = await RoomsArea.ReadBody<PropertyBody[]>(ctx);
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                if (b == null || b.Any(p => string.IsNullOrEmpty(p?.key)))
                    return Error(400, "ValidationError", "The update needs an array of properties, each with its key.");
                lock (s.Lock)
                {
                    var o = s.ObjectsOf(roomId).FirstOrDefault(x => x.Id == objectId);
                    if (o == null)
                        return Error(404, "ObjectNotFound", $"No object {objectId} in room {roomId}.");
                    foreach (var p in b)
                        o.Properties[p.key] = p.value;
                    o.ModifiedAt = DateTime.UtcNow;
                    return Results.NoContent();
                }
            });

            api.MapPost("/query", async (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var filters = new List<(Func<StoredObject, string> field, string value)>();
                try
                {
                    using var query = await JsonDocument.ParseAsync(ctx.Request.Body);
                    foreach (var m in query.RootElement.EnumerateObject())
                        filters.Add(m.Value.ValueKind == JsonValueKind.String && QueryFields.TryGetValue(m.Name, out var field)
                            ? (field, m.Value.GetString()) : throw new JsonException($"'{m.Name}' is no string filter on an object's field."));
                }
                catch (Exception e) when (e is JsonException || e is InvalidOperationException)
                {
                    return Error(400, "MalformedQuery", e.Message);
                }
                lock (s.Lock)
                {
                    var found = s.Objects.Where(o => filters.All(f => f.field(o) == f.value)).Select(o => new { id = o.Id, roomId = o.RoomId, name = o.Name, contentType = o.ContentType }).ToList();
                    return Results.Json(new { Data = found, ServerSideMatchCount = found.Count, PageSize = found.Count });
                }
            });

            api.MapGet("/object/{objectId}/asset/{assetId}", (string objectId, string assetId) =>
            {
                lock (s.Lock)
                {
                    var asset = s.Objects.FirstOrDefault(o => o.Id == objectId)?.Assets.FirstOrDefault(x => x.Id == assetId);
                    return asset == null ? Error(404, "AssetNotFound", "No such asset.") : Results.Bytes(asset.Bytes, asset.ContentType ?? "application/octet-stream");
                }
            });
        }

        static async Task<IResult> Upload(BackendState s, HttpContext ctx, bool instantiate)
        {
            var a = s.Caller(ctx);
            if (a == null)
                return Unauthorized;
            var (form, file, bytes) = await ReadForm(ctx);
            if (file == null || Field(form, "name") == null)
                return Error(400, "ValidationError", "The form needs the object's name and a file.");
            lock (s.Lock)
            {
                string roomId = Field(form, "roomId");
                if (s.Room(roomId) == null)
                    return NoRoom;
                var o = new StoredObject
                {
                    RoomId = roomId, UserId = a.Id, Name = Field(form, "name"), ContentType = Field(form, "contentType") ?? file.ContentType,
                    Extension = Field(form, "extension"), Bounds = ObjBounds(bytes)
                };
                o.Assets.Add(new StoredAsset { Category = "Canonical", FileName = file.FileName, ContentType = o.ContentType, Bytes = bytes });
                s.Objects.Add(o);
                if (instantiate)
                {
                    var instance = o.CopyTo(roomId);
                    instance.InstanceOf = o.Id;
                    s.Objects.Add(instance);
                }
                return Results.Json(Info(o, ctx));
            }
        }

        static string Field(IFormCollection form, string name) => string.IsNullOrWhiteSpace(form[name]) ? null : form[name].ToString();

        static async Task<(IFormCollection form, IFormFile file, byte[] bytes)> ReadForm(HttpContext ctx)
        {
            if (!ctx.Request.HasFormContentType)
                return (FormCollection.Empty, null, null);
            var form = await ctx.Request.ReadFormAsync();
            var file = form.Files["file"];
            if (file == null)
                return (form, null, null);
            using var buffer = new MemoryStream();
            await file.CopyToAsync(buffer);
            return (form, file, buffer.ToArray());
        }

        /// <summary>
        /// Min x, y, z then max x, y, z of an OBJ file's "v x y z" lines; zeros for any other file.
        /// </summary>
        static float[] ObjBounds(byte[] bytes)
        {
            var vertices = new List<float[]>();
            foreach (var line in Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                var p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var xyz = new float[3];
                if (p.Length >= 4 && p[0] == "v" && Enumerable.Range(0, 3).All(i => float.TryParse(p[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i])))
                    vertices.Add(xyz);
            }
            if (vertices.Count == 0)
                return new float[6];
            return Enumerable.Range(0, 3).Select(i => vertices.Min(v => v[i])).Concat(Enumerable.Range(0, 3).Select(i => vertices.Max(v => v[i]))).ToArray();
        }

        static object Listed(StoredObject o) => new { id = o.Id, name = o.Name, contentType = o.ContentType, createdAt = o.CreatedAt, modifiedAt = o.ModifiedAt };

        static object Info(StoredObject o, HttpContext ctx)
        {
            var canonical = o.Assets.FirstOrDefault(x => x.Category == "Canonical");
            return new
            {
                userId = o.UserId, path = $"rooms/{o.RoomId}/objects/{o.Id}", name = o.Name, contentType = o.ContentType, extension = o.Extension,
                contentId = o.Id, contentDataId = canonical?.Id, filename = canonical?.FileName,
                assets = o.Assets.Select(x => new
                {
                    assetCategory = x.Category, url = $"{ctx.Request.Scheme}://{ctx.Request.Host}/{ApiPath}/object/{o.Id}/asset/{x.Id}",
                    length = x.Bytes.LongLength, md5Hash = x.Md5
                })
            };
        }

        /// <summary>
        /// Empty query values count as not given. page skips (page - 1) * limit items; nextPage continues after the
        /// object whose id the cursor holds, within the same filter and order.
        /// </summary>
        static IResult ListV2(IEnumerable<StoredObject> objects, IQueryCollection q)
        {
            string Arg(string name) => string.IsNullOrEmpty(q[name]) ? null : q[name].ToString();

            int limit = 50;
            if (Arg("limit") != null && (!int.TryParse(Arg("limit"), out limit) || limit < 1 || limit > 100000))
                return Error(400, "ValidationError", "limit must be between 1 and 100000.");
            string type = Arg("typeFilter"), name = Arg("nameFilter");
            if (type != null)
                objects = type.EndsWith("/*")
                    ? objects.Where(o => o.ContentType?.StartsWith(type[..^1], StringComparison.OrdinalIgnoreCase) == true)
                    : objects.Where(o => string.Equals(o.ContentType, type, StringComparison.OrdinalIgnoreCase));
            if (name != null)
                objects = objects.Where(o => o.Name?.Contains(name, StringComparison.OrdinalIgnoreCase) == true);

            string dateField = Arg("dateFilterFieldName") ?? (bool.TryParse(Arg("createdAt"), out bool byCreation) && !byCreation ? "modifiedAt" : "createdAt");
            Func<StoredObject, DateTime> date = dateField == "modifiedAt" ? o => o.ModifiedAt : o => o.CreatedAt;
            DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
            if ((Arg("fromDate") != null && !Date(Arg("fromDate"), out from)) || (Arg("toDate") != null && !Date(Arg("toDate"), out to)))
                return Error(400, "ValidationError", "fromDate and toDate must be dates.");
            objects = objects.Where(o => date(o) >= from && date(o) <= to);

            Func<StoredObject, object> key = Arg("sortBy") switch
            {
                "name" => o => o.Name,
                "type" => o => o.ContentType,
                "modifiedAt" => o => o.ModifiedAt,
                _ => o => o.CreatedAt
            };
            var sorted = (Arg("sortOrder") == "desc" ? objects.OrderByDescending(key) : objects.OrderBy(key)).ThenBy(o => o.Id).ToList();

            int start = 0;
            if (Arg("nextPage") != null)
            {
                string afterId;
                try
                {
                    afterId = Encoding.UTF8.GetString(Base64Url.DecodeFromChars(Arg("nextPage")));
                }
                catch (FormatException)
                {
                    afterId = null;
                }
                start = sorted.FindIndex(o => o.Id == afterId) + 1;
                if (start == 0)
                    return Error(400, "InvalidCursor", "The next-page cursor does not belong to this listing.");
            }
            else if (Arg("page") != null)
            {
                if (!int.TryParse(Arg("page"), out int pageNumber) || pageNumber < 1)
                    return Error(400, "ValidationError", "page must be 1 or more.");
                start = (pageNumber - 1) * limit;
            }

            var page = sorted.Skip(start).Take(limit).ToList();
            string next = start + page.Count < sorted.Count ? Base64Url.EncodeToString(Encoding.UTF8.GetBytes(page[^1].Id)) : "";
            return Results.Json(new { members = page.Select(Listed).ToList(), nextPage = next });
        }

        /// <summary>
        /// A date as the client writes it (ISO 8601, round-trip); one without a zone is taken as UTC.
        /// </summary>
        static bool Date(string text, out DateTime date) =>
            DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date);
    }
}
