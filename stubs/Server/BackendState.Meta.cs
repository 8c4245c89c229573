// Stand-in for the backend's storage of server and customer settings, products, releases, uploaded files and the
// exception and app-metric reports it received (the part of BackendState the meta and work areas keep).
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public class SystemSettings
    {
        public string TutorialRoomId;
        public string UserMessage;
        public string UniqueVersionKey = Guid.NewGuid().ToString("N");
        public string Region = "local";
        public string[] DefaultRoomTemplates = Array.Empty<string>();
    }

    public class CustomerProfile
    {
        public string DisplayName;
        public string[] AllowedLoginMethods = { "password" };
        public string[] Features = Array.Empty<string>();
        public bool DisableDirectLogin;
        public bool DisplaySpaceOwner;
        public SystemSettings SystemSettings = new SystemSettings();
    }

    public class Product
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string ProductId;
        public string Name;
        public string ProductType;
        public string[] Platforms;
        public DateTime CreatedAt;
        public DateTime UpdatedAt;
        public Dictionary<string, string> Metadata;
        public string CurrentReleaseId;
        public string MinimumReleaseId;
    }

    public class Release
    {
        public string Id = Guid.NewGuid().ToString("D");
        public string ProductId;
        public string Version;
        public string UpdateMessage;
        public string Url;
        public DateTime CreatedAt;
    }

    public record ExceptionReport(string User, string ExceptionType, string Time, string Version, string Device, string RoomName, string RoomId, int ErrorCount, string Exception);

    public record AppMetric(string metricId, DateTime? timestamp, string source, Dictionary<string, string> tags, double? value);

    public partial class BackendState
    {
        public SystemSettings GlobalSettings = new SystemSettings();
        public readonly Dictionary<string, CustomerProfile> CustomerProfiles = new Dictionary<string, CustomerProfile>();
        public readonly Dictionary<string, Product> Products = new Dictionary<string, Product>();
        public readonly Dictionary<string, Release> Releases = new Dictionary<string, Release>();
        public readonly Dictionary<string, (byte[] data, string name)> StoredFiles = new Dictionary<string, (byte[], string)>();
        public readonly List<ExceptionReport> ExceptionReports = new List<ExceptionReport>();
        public readonly List<AppMetric> AppMetrics = new List<AppMetric>();

        /// <summary>
        /// Keeps the bytes and returns the url that serves them back (GET /stored-files/{id}/{name}); call under Lock.
        /// </summary>
        public string StoreFile(HttpContext ctx, byte[] data, string name)
        {
            string id = Guid.NewGuid().ToString("N");
            StoredFiles[id] = (data, name);
            return $"{ctx.Request.Scheme}://{ctx.Request.Host}/stored-files/{id}/{Uri.EscapeDataString(name)}";
        }

        public void RemoveStoredFile(string url)
        {
            if (url != null && url.Split('/') is var parts && parts.Length > 2)
                StoredFiles.Remove(parts[^2]);
        }

        /// <summary>
        /// The product with this product id (e.g. "importer") or store id; call under Lock.
        /// </summary>
        public Product FindProduct(string id)
        {
            foreach (var p in Products.Values)
                if (p.ProductId == id || p.Id == id)
                    return p;
            return null;
        }
    }
}
