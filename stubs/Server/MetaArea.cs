// Stand-in for the backend's meta endpoints: global and customer server settings, customer settings and login
// methods, exception and app-metric reports, products and releases (uploaded files are kept in memory and served
// back from /stored-files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public class MetaArea : IBackendArea
    {
        record CreateProductBody(string name, string productId, string productType, string currentRelease, string minimumRelease, string[] platforms);
        record UpdateProductBody(string name, string currentRelease, string minimumRelease);


        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapGet("/settings", () => { lock (s.Lock) return Results.Json(Settings(s.GlobalSettings)); });

            api.MapGet("/customer/systemsettings", (HttpContext ctx) =>
            {
                lock (s.Lock)
                    return Customer(s, ctx, out var c, out var error) ? Results.Json(Settings(c.SystemSettings)) : error;
            });

            api.MapGet("/customer/settings", (HttpContext ctx) =>
            {
                lock (s.Lock)
                {
                    if (!Customer(s, ctx, out var c, out var error))
                        return error;
                    string ssoUrl = s.CustomerSsoUrls.GetValueOrDefault(Domain(ctx));
                    return Results.Json(new
                    {
                        saml2Config = new { enabled = ssoUrl != null, idp = ssoUrl == null ? null : new { name = Domain(ctx), ssoUrl } },
                        systemLinks = new { tutorialRoomId = c.SystemSettings.TutorialRoomId, userMessage = c.SystemSettings.UserMessage },
                        displaySpaceOwner = c.DisplaySpaceOwner, disableDirectLogin = c.DisableDirectLogin, displayName = c.DisplayName,
                        features = c.Features, allowedLoginMethods = c.AllowedLoginMethods
                    });
                }
            });

            api.MapPost("/exceptionnotify", async (HttpContext ctx) =>
            {
                var b = await Body<ExceptionReport>(ctx);
                if (string.IsNullOrEmpty(b?.ExceptionType) || string.IsNullOrEmpty(b.Exception))
                    return Error(400, "ValidationError", "An exception report needs its type and text.");
                lock (s.Lock)
                    s.ExceptionReports.Add(b);
                return Results.NoContent();
            });

            api.MapPost("/app-metric", async (HttpContext ctx) =>
            {
                var b = await Body<AppMetric>(ctx);
                if (string.IsNullOrWhiteSpace(b?.metricId) || b.value == null)
                    return Error(400, "ValidationError", "A metric needs an id and a value.");
                lock (s.Lock)
                    s.AppMetrics.Add(b with { timestamp = b.timestamp ?? DateTime.UtcNow });
                return Results.NoContent();
            });

            api.MapGet("/products", () => { lock (s.Lock) return Results.Json(new { products = s.Products.Values.Select(p => ProductJson(s, p)).ToArray() }); });

            api.MapGet("/products/{id}", (string id) => GetProduct(s, id));

            api.MapPost("/product", async (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var b = await Body<CreateProductBody>(ctx);
                if (string.IsNullOrWhiteSpace(b?.name) || string.IsNullOrWhiteSpace(b.productId))
                    return Error(400, "ValidationError", "A product needs a name and a product id.");
                lock (s.Lock)
                {
                    if (s.FindProduct(b.productId) != null)
                        return Error(409, "ProductExists", $"A product '{b.productId}' exists already.");
                    var p = new Product { ProductId = b.productId, Name = b.name, ProductType = b.productType, Platforms = b.platforms ?? Array.Empty<string>() };
                    p.CreatedAt = p.UpdatedAt = DateTime.UtcNow;
                    var bad = SetReleases(s, p, b.currentRelease, b.minimumRelease);
                    if (bad != null)
                        return bad;
                    s.Products[p.Id] = p;
                    return Results.Json(ProductJson(s, p));
                }
            });

            api.MapPut("/products/{id}", async (HttpContext ctx, string id) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var b = await Body<UpdateProductBody>(ctx);
                lock (s.Lock)
                {
                    var p = s.FindProduct(id);
                    if (p == null)
                        return NoProduct(id);
                    var bad = SetReleases(s, p, b?.currentRelease, b?.minimumRelease);
                    if (bad != null)
                        return bad;
                    p.Name = b?.name ?? p.Name;
                    p.UpdatedAt = DateTime.UtcNow;
                    return Results.Json(ProductJson(s, p));
                }
            });

            api.MapGet("/releases/{id}", (string id) =>
            {
                lock (s.Lock)
                    return s.Releases.TryGetValue(id, out var r) ? Results.Json(ReleaseJson(r)) : Error(404, "ReleaseNotFound", $"No release has the id '{id}'.");
            });

            api.MapPost("/release/upload", async (HttpContext ctx) =>
            {
                if (s.Caller(ctx) == null)
                    return Unauthorized;
                var q = ctx.Request.Query;
                byte[] data = await ReadBody(ctx);
                if (string.IsNullOrWhiteSpace(q["version"]) || data.Length == 0)
                    return Error(400, "ValidationError", "A release needs a version and a file.");
                lock (s.Lock)
                {
                    var p = s.FindProduct(q["product"]);
                    if (p == null)
                        return NoProduct(q["product"]);
                    string fileName = string.IsNullOrWhiteSpace(q["filename"]) ? p.ProductId + "-" + q["version"] : (string)q["filename"];
                    var r = new Release { ProductId = p.ProductId, Version = q["version"], UpdateMessage = q["updateMessage"], Url = s.StoreFile(ctx, data, fileName), CreatedAt = DateTime.UtcNow };
                    s.Releases[r.Id] = r;
                    return Results.Json(ReleaseJson(r));
                }
            });

            root.MapGet("/stored-files/{id}/{name}", (string id) =>
            {
                lock (s.Lock)
                    return s.StoredFiles.TryGetValue(id, out var file) ? Results.Bytes(file.data, "application/octet-stream", file.name) : Error(404, "FileNotFound", "No such file is stored.");
            });
        }

        internal static IResult GetProduct(BackendState s, string id)
        {
            lock (s.Lock)
                return s.FindProduct(id) is Product p ? Results.Json(ProductJson(s, p)) : NoProduct(id);
        }

        /// <summary>
        /// The settings of the customer the X-Customer-Domain header names; call under Lock.
        /// </summary>
        internal static bool Customer(BackendState s, HttpContext ctx, out CustomerProfile customer, out IResult error)
        {
            string domain = Domain(ctx);
            error = null;
            if (domain == null)
                error = Error(400, "CustomerRequired", "The X-Customer-Domain header is required.");
            else if (!s.CustomerProfiles.ContainsKey(domain))
                error = Error(404, "CustomerNotFound", $"No customer has the domain '{domain}'.");
            customer = error == null ? s.CustomerProfiles[domain] : null;
            return error == null;
        }

        internal static object Settings(SystemSettings m) => new
        {
            tutorialRoomId = m.TutorialRoomId, userMessage = m.UserMessage, uniqueVersionKey = m.UniqueVersionKey, region = m.Region, defaultRoomTemplates = m.DefaultRoomTemplates
        };

        static IResult SetReleases(BackendState s, Product p, string current, string minimum)
        {
            foreach (var id in new[] { current, minimum })
                if (id != null && (!s.Releases.TryGetValue(id, out var r) || r.ProductId != p.ProductId))
                    return Error(400, "UnknownRelease", $"'{id}' is no release of '{p.ProductId}'.");
            p.CurrentReleaseId = current ?? p.CurrentReleaseId;
            p.MinimumReleaseId = minimum ?? p.MinimumReleaseId;
            return null;
        }

        static IResult NoProduct(string id) => Error(404, "ProductNotFound", $"No product has the id '{id}'.");

        static object ProductJson(BackendState s, Product p) => new
        {
            name = p.Name, id = p.Id, productId = p.ProductId, createdAt = p.CreatedAt, updatedAt = p.UpdatedAt, metadata = p.Metadata,
            currentRelease = p.CurrentReleaseId == null ? null : ReleaseJson(s.Releases[p.CurrentReleaseId]),
            minimumRelease = p.MinimumReleaseId == null ? null : ReleaseJson(s.Releases[p.MinimumReleaseId])
        };

        static object ReleaseJson(Release r) => new { id = r.Id, url = r.Url, version = r.Version, createdAt = r.CreatedAt, updatedAt = r.CreatedAt, updateMessage = r.UpdateMessage };

        static string Domain(HttpContext ctx) => ctx.Request.Headers.TryGetValue("X-Customer-Domain", out var d) ? d.ToString() : null;

        internal static async Task<byte[]> ReadBody(HttpContext ctx)
        {
            var bytes = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(bytes);
            return bytes.ToArray();
        }

        internal static async Task<T> Body<T>(HttpContext ctx) where T : class
        {
            try
            {
                return await ctx.Request.ReadFromJsonAsync<T>();
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException)
            {
                return null;
            }
        }
    }
}
