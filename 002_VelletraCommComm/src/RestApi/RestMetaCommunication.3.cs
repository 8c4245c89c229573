/*
 * Wraps the server's REST API. A RestMetaCommunication holds one endpoint and one network
 * implementation, and turns each call into a RestQueryCommon request whose path starts with the
 * endpoint's ApiPath. The nested classes are the request and response shapes those calls send and
 * read. UploadObjectInfoExtensions picks one asset's download details out of an upload record.
 * ProductInfo, ReleaseInfo and ServerMetadata pair with ProductReleaseConversions, which turns
 * them into LiveTypes messages.
 */
using Velletra.Base.Core;
using Velletra.Base.ProcessSys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    public static class UploadObjectInfoExtensions
    {
        /// <summary>
        /// Returns null when the record has no assets list, or no import source for ImportSource.
        /// For Canonical and LoD, the first non-null asset with the matching category wins; if
        /// assets exist but none match, it throws instead of returning null. For example, assets
        /// [null, Lod, Canonical] asked for Canonical yield the third entry.
        /// </summary>
        public static ObjectAssetDataInfo GetContentInfo(this UploadObjectInfo uoi, ObjectContentSelectionEnum contentType)
        {
            switch (contentType)
            {
                case ObjectContentSelectionEnum.Canonical:
                    if (uoi.assets == null)
                        return null;

                    foreach (var asset in uoi.assets)
                        if (asset != null && asset.assetCategory == ObjectAssetCategoryEnum.Canonical)
                            return new ObjectAssetDataInfo(asset.assetCategory, asset.url, asset.length, asset.md5Hash, asset.assetParameter,
                                asset.assetCategoryParameter);


                    // Reached only when assets is non-null yet holds no canonical entry, which is
                    // treated as an error rather than as an absence.
                    throw new NotImplementedException("The asset (" + uoi.filename + " thought it was the original/canonical but no objects categories were set to canonical. (GetContentInfo)");

                case ObjectContentSelectionEnum.LoD:

                    if (uoi.assets == null)
                        return null;

                    foreach (var asset in uoi.assets)
                        if (asset != null && asset.assetCategory == ObjectAssetCategoryEnum.Lod)
                            return new ObjectAssetDataInfo(asset.assetCategory, asset.url, asset.length, asset.md5Hash, asset.assetParameter,
                                        asset.assetCategoryParameter);

                    throw new NotImplementedException("The Asset (" + uoi.filename + ") through it was an LOD but no objects categories were set to LOD. (GetContentInfo)");

                case ObjectContentSelectionEnum.ImportSource:

                    if (uoi.importSource == null)
                        return null;

                    // Import source data carries no category or parameters, so Unrecognized and
                    // two empty strings fill those slots.
                    return new ObjectAssetDataInfo(ObjectAssetCategoryEnum.Unrecognized, uoi.importSource.uploadContentUrl, uoi.importSource.uploadContentLength,
                        uoi.importSource.uploadContentMd5Hash, "", "");

                default:
                    // Any enum value without a case throws here rather than returning null.
                    throw new NotImplementedException(string.Format("Unknown Enum in UOI extension GetContentInfo: {0}", contentType));
            }
        }
    }

    [Serializable]
    public class RestMetaCommunication
    {
        /// <summary>
        /// Supplies the base address, ApiPath, authorization token and customer subdomain for every
        /// request built by this class.
        /// </summary>
        private readonly RestApiEndpoint e;
        private readonly INetworkRequestImplementation nri;

        /// <summary>
        /// Uses the framework network implementation; the second constructor lets a caller supply a
        /// different INetworkRequestImplementation.
        /// </summary>
        public RestMetaCommunication(RestApiEndpoint endpoint)
            : this(endpoint, new FrameworkNetworkRequestImplementation())
        {
        }

        public RestMetaCommunication(RestApiEndpoint endpoint, INetworkRequestImplementation nri)
        {
            this.e = endpoint;
            this.nri = nri;
        }

        /// <summary>
        /// Reads the same /customer/settings path as GetLoginMethodsAsync, but deserializes it as
        /// CustomerSettings; the two calls read that resource into different shapes.
        /// </summary>
        public Task<CustomerSettings> GetCustomerSettings() => RestQueryCommon.DoJsonGet<CustomerSettings>(nri, e, $"/{e.ApiPath()}/customer/settings");

        public async Task<ServerMetadata> GetServerMetadataGlobalAsync() => await RestQueryCommon.DoJsonGet<ServerMetadata>(nri, e, $"/{e.ApiPath()}/settings");

        public async Task<ServerMetadata> GetServerMetadataCustomerAsync()
        {
            // With a null, empty or whitespace-only customer subdomain there is no customer to
            // scope to, so the global settings are returned instead.
            if (String.IsNullOrWhiteSpace(e.CustomerSubDomain))
                return await GetServerMetadataGlobalAsync();

            return await RestQueryCommon.DoJsonGet<ServerMetadata>(nri, e, $"/{e.ApiPath()}/customer/systemsettings");
        }

        public async Task<AllowedLoginMethods> GetLoginMethodsAsync() => await RestQueryCommon.DoJsonGet<AllowedLoginMethods>(nri, e, $"/{e.ApiPath()}/customer/settings");

        /// <summary>
        /// ExceptionData is not an IProcessFeedback, so this binds to the generic
        /// DoJsonPost&lt;T&gt;. The object is sent as a JSON body and only the status code is
        /// checked.
        /// </summary>
        public async Task PostDevException(ExceptionData exception) => await RestQueryCommon.DoJsonPost(nri, e, $"/{e.ApiPath()}/exceptionnotify", exception);

        /// <summary>
        /// productId is placed into the path as given, without escaping.
        /// </summary>
        public async Task<ProductInfo> GetProductInfo(string productId) => await RestQueryCommon.DoJsonGet<ProductInfo>(nri, e, $"/{e.ApiPath()}/products/{productId}");
        public async Task<ProductsList> ListProducts() => await RestQueryCommon.DoJsonGet<ProductsList>(nri, e, $"/{e.ApiPath()}/products");

        /// <summary>
        /// The product is looked up by the id taken from IntegrationInfo.VelletraProductId.
        /// </summary>
        public async Task<ProductInfo> GetSelfProductInfo() => await GetProductInfo(IntegrationInfo.VelletraProductId);
        /// <summary>
        /// Fixed product ids passed straight to GetProductInfo.
        /// </summary>
        public async Task<ProductInfo> GetImporterProductInfo() => await GetProductInfo("importer");
        public async Task<ProductInfo> GetImporterSecondaryProductInfo() => await GetProductInfo("importer-secondary");

        /// <summary>
        /// Creation posts to the singular /product path, while lookups and updates use
        /// /products/{id`}`; the created product is read back from the reply.
        /// </summary>
        public async Task<ProductInfo> CreateProduct(CreateProductRequest req) => await RestQueryCommon.DoJsonPost<CreateProductRequest, ProductInfo>(nri, e, $"/{e.ApiPath()}/product", req);

        /// <summary>
        /// Binds to DoJsonPut&lt;T&gt;, so req is serialized as the JSON body; any 2xx status
        /// counts as success and nothing is returned.
        /// </summary>
        public async Task UpdateProduct(string id, UpdateProductRequest req) => await RestQueryCommon.DoJsonPut(nri, e, $"/{e.ApiPath()}/products/{id}", req);

        public async Task<ReleaseInfo> GetRelease(string id) => await RestQueryCommon.DoJsonGet<ReleaseInfo>(nri, e, $"/{e.ApiPath()}/releases/{id}");

        /// <summary>
        /// Sends the file's bytes as the raw POST body, with req supplying the query string.
        /// closeStream is false because the using block disposes the stream. The await inside that
        /// block keeps the file open until the upload finishes. The timeout is Int32.MaxValue ms,
        /// so large uploads are not cut off by the 5000 ms default. File.OpenRead throws before any
        /// request is made if the file cannot be opened.
        /// </summary>
        public async Task<ReleaseInfo> UploadRelease(UploadReleaseRequest req, string filename, IProcessFeedback pf = null)
        {
            using (FileStream dataStream = File.OpenRead(filename))
            {
                return await RestQueryCommon.DoQueryAndDataPost<UploadReleaseRequest, ReleaseInfo>(nri, e,
                    $"/{e.ApiPath()}/release/upload", req, dataStream, false, pf, timeOutMs: Int32.MaxValue);
            }
        }

        /// <summary>
        /// The metric is posted as JSON and the reply is checked only for a non-2xx status.
        /// </summary>
        public async Task PostAppMetric(AppMetricRequest amr) => await RestQueryCommon.DoJsonPost(nri, e, $"/{e.ApiPath()}/app-metric", amr);

        /// <summary>
        /// Fields shared by ServerMetadata and by the systemLinks member of CustomerSettings.
        /// </summary>
        [Serializable]
        public class SystemMetadataCommon
        {
            public string tutorialRoomId;

            public string userMessage;
        }

        [Serializable]
        public class ServerMetadata : SystemMetadataCommon
        {
            public string uniqueVersionKey;
            public string region;
            /// <summary>
            /// May be null; ToNotifyServerMetadata treats null as no templates.
            /// </summary>
            public string[] defaultRoomTemplates;
        }

        [Serializable]
        public class CustomerWhiteLabelTableInfo
        {
            public string contentUrl;
            public string algorithm;
            public string password;
            public long length;
            public string md5Hash;
        }

        [Serializable]
        public class CustomerSettings
        {
            public Saml2Config saml2Config;
            public SystemMetadataCommon systemLinks;
            public bool displaySpaceOwner;
            public bool disableDirectLogin;
            public ReadyPlayerMeConfig readyPlayerMeConfig;
            public CustomerWhiteLabelTableInfo whitelabelTable;
            public OidcConfig oidcConfig;
            public string displayName;
            public string[] features;
        }

        [Serializable]
        public class OidcConfig
        {
            //name -> idp
            public Dictionary<string, Provider> providers;
        }

        [Serializable]
        public class Provider
        {
            public string name;
            public string clientId;
        }

        [Serializable]
        public class ReadyPlayerMeConfig
        {
            public bool enabled;
        }

        [Serializable]
        public class Saml2Config
        {
            public bool enabled;
            public IDP idp;
        }

        [Serializable]
        public class IDP
        {
            public string name;
            public string ssoUrl;
        }

        [Serializable]
        public class AllowedLoginMethods
        {
            public string[] allowedLoginMethods;
        }

        [Serializable]
        public class ExceptionData
        {
            public string User;
            public string ExceptionType;
            public string Time;
            public string Version;
            public string Device;
            public string RoomName;
            public string RoomId;
            public int ErrorCount;
            public string Exception;

            /// <summary>
            /// Parameters come in the order exceptionType then user, and errorCount before
            /// exception, which differs from the field order; positional callers must follow the
            /// parameter list.
            /// </summary>
            public ExceptionData(string exceptionType, string user, string time, string version, string device, string roomName, string roomId, int errorCount,
                string exception)
            {
                this.ExceptionType = exceptionType;
                this.User = user;
                this.Time = time;
                this.Version = version;
                this.Device = device;
                this.RoomName = roomName;
                this.RoomId = roomId;
                this.Exception = exception;
                this.ErrorCount = errorCount;
            }
        }

        [Serializable]
        public class ReleaseInfo
        {
            public string id;
            public string url;
            public string version;
            public DateTime? createdAt;
            public DateTime? updatedAt;
            /// <summary>
            /// May be null; the release conversion replaces a missing message with an empty string.
            /// </summary>
            public string updateMessage;
        }

        [Serializable]
        public class ProductInfo
        {
            public string name;
            public string id;
            public string productId;
            public DateTime? createdAt;
            public DateTime? updatedAt;

            public Dictionary<string, string> metadata;

            /// <summary>
            /// Either release may be null, and the product conversion keeps a null release as null.
            /// </summary>
            public ReleaseInfo currentRelease;
            public ReleaseInfo minimumRelease;
        }
        
        [Serializable]
        public class ProductsList
        {
            public ProductInfo[] products;
        }

        public enum ProductType
        {
            plugin,
            client,
            service,
            onprem
        }

        public enum ProductPlatform
        {
            unreal,
            unity,
            windows,
            linux,
            mac,
            ios,
            android
        }

        [Serializable]
        public class CreateProductRequest
        {
            public string name;
            public string productId;
            public ProductType productType;

            /// <summary>
            /// Releases are plain strings here, unlike the ReleaseInfo objects read back in
            /// ProductInfo.
            /// </summary>
            public string currentRelease;
            public string minimumRelease;
            /// <summary>
            /// Starts as an empty array rather than null, so a request built without platforms
            /// still carries an array.
            /// </summary>
            public ProductPlatform[] platforms = Array.Empty<ProductPlatform>();
        }

        [Serializable]
        public class UpdateProductRequest
        {
            public string name;

            public string currentRelease;

            public string minimumRelease;
        }



        [Serializable]
        public class UploadReleaseRequest : IToQueryString
        {
            public string version;
            public string product; // productId
            public string updateMessage;
            public string filename;

            /// <summary>
            /// version, updateMessage and filename are added only when not null or whitespace,
            /// product is always added, and each value is percent-escaped. For example, version
            /// "1.2 beta", filename "a.zip" and a null product give
            /// "version=1.2%20beta&amp;filename=a.zip&amp;product=".
            /// </summary>
            public string ToQueryString()
            {
                var ret = new List<string>();

                if (!string.IsNullOrWhiteSpace(version))
                    ret.Add("version=" + Uri.EscapeDataString(version));

                if (!string.IsNullOrWhiteSpace(updateMessage))
                    ret.Add("updateMessage=" + Uri.EscapeDataString(updateMessage));

                if (!string.IsNullOrWhiteSpace(filename))
                    ret.Add("filename=" + Uri.EscapeDataString(filename));

                ret.Add("product=" + Uri.EscapeDataString(product ?? ""));

                return string.Join("&", ret.ToArray());
            }
        }

        public class DefaultDataOptions
        {
            public class DefaultDataOption
            {
                public ObjectUsageEnumRest DataUsage { get; set; }

                public string Name { get; set; }
                public string ContentId { get; set; }
            }

            /// <summary>
            /// The initializer and the private setter mean the list starts empty and is not
            /// replaced from outside; callers add options to it.
            /// </summary>
            public List<DefaultDataOption> Options { get; private set; } = new List<DefaultDataOption>();
        }

        [Serializable]
        public class AppMetricRequest
        {
            public string metricId;
            /// <summary>
            /// Nullable, so a metric can be sent without a timestamp or a value.
            /// </summary>
            public DateTime? timestamp;
            public string source;

            public Dictionary<string, string> tags;
            public double? value;
        }
    }
}
