/*
 * Drives the meta and work REST clients against the shared in-process backend from BackendFixture.
 * Each test checks what the client returns and also what the backend recorded in its state, read
 * under State.Lock. Every account is created with a fresh random email, so tests that share the
 * fixture do not collide. Work-client tests follow a fixed chain: sign up and log in as a user,
 * create an API key with that user's token, then log in with the key to get the token the work
 * client carries. The last tests need no server; they cover protobuf conversion and how
 * UploadObjectInfo.GetContentInfo chooses an asset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Server;
using Velletra.Base.Math;
using Velletra.Comm.Comm.RestApi;
using Xunit;
using static Velletra.Comm.Comm.RestApi.RestMetaCommunication;

namespace Velletra.Tests
{
    public class RestMetaWorkTests : IClassFixture<BackendFixture>
    {
        /// <summary>
        /// Used only to fetch the download URLs that responses return. Fetching them outside the
        /// REST clients proves the stored bytes match what was uploaded.
        /// </summary>
        static readonly HttpClient Download = new HttpClient();
        readonly BackendFixture backend;

        public RestMetaWorkTests(BackendFixture backend) => this.backend = backend;

        /// <summary>
        /// Signup has to come first because the login reuses the same email and password. The
        /// returned endpoint carries that user's token, so any client built on it is authenticated.
        /// </summary>
        async Task<RestApiEndpoint> SignedIn()
        {
            var endpoint = new RestApiEndpoint(backend.Address);
            var users = new RestUserCommunication(endpoint);
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            await users.PostLocalAccountSignupAsync(new RestUserCommunication.SignupRequest { email = email, password = "pw" });
            endpoint.AuthorizationToken = (await users.PostLocalAccountLoginAsync(new RestUserCommunication.LoginRequest { email = email, password = "pw" })).token;
            return endpoint;
        }

        async Task<RestWorkCommunication> Work()
        {
            // Creating an API key needs an authenticated user, which is why SignedIn runs first.
            // The key's key and secret then become accessKey and accessToken in the work login.
            var key = await new RestUserCommunication(await SignedIn()).PostCreateApiKey(new RestUserCommunication.CreateApiKeyRequest { name = "importer" });
            // A separate, unauthenticated endpoint, so the work client carries only the token from
            // the API-key login and not the user token.
            var endpoint = new RestApiEndpoint(backend.Address);
            var login = new RestWorkCommunication.ApiKeyLoginRequestWork { accessKey = key.key, accessToken = key.secret, tokenTtl = 600 };
            endpoint.AuthorizationToken = (await new RestWorkCommunication(endpoint).PostApiKeyLoginAsync(login)).token;
            return new RestWorkCommunication(endpoint);
        }

        /// <summary>
        /// Lowercase hex of the MD5 hash, so 16 hash bytes become 32 characters. Any other value
        /// sent as md5Hash makes the server answer ChecksumMismatch, as the canonical upload test
        /// shows.
        /// </summary>
        static string Md5(byte[] data) => Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();

        [Fact]
        public async Task ServerMetadataIsGlobalOrTheCustomersAndFallsBackWithoutSubdomain()
        {
            // The customer profile and global settings are written under the same lock the tests
            // take when they read server-recorded data.
            lock (backend.State.Lock)
            {
                backend.State.GlobalSettings.Region = "eu";
                backend.State.CustomerProfiles["acme"] = new CustomerProfile { SystemSettings = { Region = "us", UserMessage = "Hi", DefaultRoomTemplates = new[] { "t1", "t2" } } };
            }
            var endpoint = new RestApiEndpoint(backend.Address);
            var meta = new RestMetaCommunication(endpoint);

            // With no CustomerSubDomain set, the customer route falls back to the global settings,
            // so the region is "eu".
            Assert.Equal("eu", (await meta.GetServerMetadataCustomerAsync()).region);
            endpoint.CustomerSubDomain = "acme";
            var customer = await meta.GetServerMetadataCustomerAsync();
            Assert.Equal(("us", "Hi", "t1,t2"), (customer.region, customer.userMessage, string.Join(",", customer.defaultRoomTemplates)));
            // The global route ignores the subdomain set above and still returns "eu" rather than
            // acme's "us".
            Assert.Equal("eu", (await meta.GetServerMetadataGlobalAsync()).region);
            endpoint.CustomerSubDomain = "nobody";
            // For a subdomain with no profile, the meta client throws ErrorInfo carrying the 404.
            // It does not return a failed result.
            Assert.Equal(404, (await Assert.ThrowsAsync<ErrorInfo>(() => meta.GetServerMetadataCustomerAsync())).status);
        }

        [Fact]
        public async Task CustomerSettingsAndLoginMethodsComeFromTheSameRoute()
        {
            lock (backend.State.Lock)
                backend.State.CustomerProfiles["beta"] = new CustomerProfile
                {
                    DisplayName = "Beta Ltd", AllowedLoginMethods = new[] { "password", "saml2" }, Features = new[] { "recording" }, SystemSettings = { TutorialRoomId = "room-1" }
                };
            // Registering the customer with an IdP URL is what makes saml2Config come back
            // enabled, with that URL as its ssoUrl.
            backend.State.AddCustomer("beta", "https://idp.beta.example/sso");
            var meta = new RestMetaCommunication(new RestApiEndpoint(backend.Address) { CustomerSubDomain = "beta" });

            // The same subdomain route answers both the settings call and the login-methods call,
            // so one profile feeds all three assertions.
            var settings = await meta.GetCustomerSettings();
            Assert.Equal(("Beta Ltd", "recording", "room-1"), (settings.displayName, settings.features.Single(), settings.systemLinks.tutorialRoomId));
            Assert.Equal((true, "https://idp.beta.example/sso"), (settings.saml2Config.enabled, settings.saml2Config.idp.ssoUrl));
            Assert.Equal(new[] { "password", "saml2" }, (await meta.GetLoginMethodsAsync()).allowedLoginMethods);
        }

        [Fact]
        public async Task ProductsAreCreatedListedReadAndUpdatedWithAnUploadedRelease()
        {
            var meta = new RestMetaCommunication(await SignedIn());
            // The random suffix keeps the id unique across runs on the shared fixture. Reusing an
            // id gives 409, as the next lines check.
            string productId = "viewer-" + Guid.NewGuid().ToString("N");
            var created = await meta.CreateProduct(new CreateProductRequest { name = "Viewer", productId = productId, productType = ProductType.client, platforms = new[] { ProductPlatform.windows } });
            Assert.Equal(("Viewer", productId), (created.name, created.productId));
            Assert.Contains(productId, (await meta.ListProducts()).products.Select(p => p.productId));
            Assert.Equal(409, (await Assert.ThrowsAsync<ErrorInfo>(() => meta.CreateProduct(new CreateProductRequest { name = "Again", productId = productId }))).status);

            // UploadRelease takes a file path, so the three bytes go into a temp file, which is
            // deleted once the upload returns.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 7, 8, 9 });
            // The update message and the filename contain '&', '=' and a space. The read-back
            // checks that these characters survive the request encoding.
            var release = await meta.UploadRelease(new UploadReleaseRequest { version = "1.2.0", updateMessage = "Fixes & speed=up", filename = "viewer setup.exe", product = productId }, file);
            File.Delete(file);
            var read = await meta.GetRelease(release.id);
            Assert.Equal(("1.2.0", "Fixes & speed=up"), (read.version, read.updateMessage));
            Assert.Equal(new byte[] { 7, 8, 9 }, await Download.GetByteArrayAsync(read.url));

            // Current and minimum release both point to the one uploaded release, so
            // product.currentRelease and product.minimumRelease resolve to the same data.
            await meta.UpdateProduct(productId, new UpdateProductRequest { name = "Viewer 2", currentRelease = release.id, minimumRelease = release.id });
            var product = await meta.GetProductInfo(productId);
            Assert.Equal(("Viewer 2", release.url, "1.2.0"), (product.name, product.currentRelease.url, product.minimumRelease.version));
            var unknown = await Assert.ThrowsAsync<ErrorInfo>(() => meta.UpdateProduct(productId, new UpdateProductRequest { currentRelease = "none" }));
            // A release id the server does not know is refused with 400 and code UnknownRelease.
            // An ErrorInfo exception carries that refusal.
            Assert.Equal((400, "UnknownRelease"), (unknown.status, unknown.code));
        }

        [Fact]
        public async Task ExceptionAndMetricReportsArrive()
        {
            // No sign-in here: the exception and metric posts succeed on an endpoint without a
            // token.
            var meta = new RestMetaCommunication(new RestApiEndpoint(backend.Address));
            await meta.PostDevException(new ExceptionData("NullReferenceException", "ann", "2024-05-01T10:00:00Z", "1.2.0", "pc", "Lobby", "r1", 3, "at Foo()"));
            var when = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            await meta.PostAppMetric(new AppMetricRequest { metricId = "fps", timestamp = when, source = "client", tags = new Dictionary<string, string> { ["scene"] = "lobby" }, value = 59.5 });

            lock (backend.State.Lock)
            {
                // ExceptionReport takes the user before the exception type, the reverse of
                // ExceptionData's first two arguments. Assert.Contains only matches if
                // ExceptionReport compares by value.
                Assert.Contains(new ExceptionReport("ann", "NullReferenceException", "2024-05-01T10:00:00Z", "1.2.0", "pc", "Lobby", "r1", 3, "at Foo()"), backend.State.ExceptionReports);
                var metric = Assert.Single(backend.State.AppMetrics, m => m.metricId == "fps");
                // The timestamp is compared in UTC, so the assertion does not depend on the
                // DateTimeKind it comes back with.
                Assert.Equal((when, "client", "lobby", 59.5), (metric.timestamp.Value.ToUniversalTime(), metric.source, metric.tags["scene"], metric.value.Value));
            }
        }

        [Fact]
        public async Task WorkApiKeyLoginReadsSettingsAndTheToolProducts()
        {
            var meta = new RestMetaCommunication(await SignedIn());
            // These fixed product ids are the ones the work client's importer, secondary importer
            // and renderer getters read, as the name assertions below show.
            foreach (var id in new[] { "importer", "importer-secondary", "renderer" })
                await meta.CreateProduct(new CreateProductRequest { name = id + " tool", productId = id, productType = ProductType.service });
            var work = await Work();

            Assert.Equal(backend.State.GlobalSettings.UniqueVersionKey, (await work.GetServerMetadataAsync()).uniqueVersionKey);
            Assert.Equal("importer tool", (await work.GetImporterProductInfo()).name);
            Assert.Equal("importer-secondary tool", (await work.GetImporterSecondaryProductInfo()).name);
            Assert.Equal("renderer tool", (await work.GetRendererProductInfo()).name);

            var anonymous = new RestWorkCommunication(new RestApiEndpoint(backend.Address));
            // A made-up key and token are refused with 401, even on an endpoint that has no token.
            var wrong = await Assert.ThrowsAsync<ErrorInfo>(() => anonymous.PostApiKeyLoginAsync(new RestWorkCommunication.ApiKeyLoginRequestWork { accessKey = "k", accessToken = "x" }));
            Assert.Equal(401, wrong.status);
        }

        [Fact]
        public async Task CanonicalUploadSendsBoundsAndMetadataInTheQueryInAnyCulture()
        {
            var work = await Work();
            // The "D" format gives the hyphenated GUID, which is the same text the backend uses as
            // the key in WorkObjects.
            string id = Guid.NewGuid().ToString("D");
            byte[] data = { 1, 2, 3, 4 };
            var request = new RestWorkCommunication.UploadObjectCanonicalRequest
            {
                _id = id, md5Hash = Md5(data), filelength = data.Length, holoVersion = "3",
                aabb = new AxisAlignedBoundingBox { min = new Float3(-1.5f, 0, 2.25f), max = new Float3(1.5f, 2, 3.75f) },
                metadata = new Dictionary<string, string> { ["name"] = "Chair", ["kind"] = "a&b" }
            };
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma. Running the upload in this culture checks that
            // the fractional bounds, such as -1.5 and 2.25, still reach the server intact.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            UploadObjectInfo info;
            try
            {
                info = await work.PostUploadObjectCanonical(request, new MemoryStream(data), true);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(Guid.Parse(id), info.contentId);
            var canonical = info.GetContentInfo(ObjectContentSelectionEnum.Canonical);
            Assert.Equal((4L, request.md5Hash), (canonical.length, canonical.md5Hash));
            Assert.Equal(data, await Download.GetByteArrayAsync(canonical.url));
            lock (backend.State.Lock)
            {
                var stored = backend.State.WorkObjects[id];
                // The bounds are stored flat: min x, y, z followed by max x, y, z.
                Assert.Equal(new[] { -1.5f, 0, 2.25f, 1.5f, 2, 3.75f }, stored.Bounds);
                Assert.Equal(("3", "Chair", "a&b"), (stored.HoloVersion, stored.Metadata["name"], stored.Metadata["kind"]));
            }

            // The hash of other data no longer matches the four bytes sent, so the same upload is
            // now refused with 400 ChecksumMismatch.
            request.md5Hash = Md5(new byte[] { 9 });
            var mismatch = await Assert.ThrowsAsync<ErrorInfo>(() => work.PostUploadObjectCanonical(request, new MemoryStream(data), true));
            Assert.Equal((400, "ChecksumMismatch"), (mismatch.status, mismatch.code));
        }

        [Fact]
        public async Task AssetAndThumbnailUploadsThenGetAndDeleteTheObject()
        {
            var work = await Work();
            string id = Guid.NewGuid().ToString("D");
            // The thumbnail bytes are only the first two bytes of the PNG signature. The backend
            // stores them as given, and the test downloads them back to compare.
            byte[] canonical = { 1 }, lod = { 2, 2 }, png = { 0x89, 0x50 };
            await work.PostUploadObjectCanonical(new RestWorkCommunication.UploadObjectCanonicalRequest { _id = id, md5Hash = Md5(canonical), filelength = 1 }, new MemoryStream(canonical), true);
            // assetParameter contains a space. The LoD read-back checks that it and
            // assetCategoryParameter come back unchanged.
            var lodRequest = new RestWorkCommunication.UploadObjectAssetRequest { _id = id, md5Hash = Md5(lod), filelength = 2, assetParameter = "level 1", assetCategoryParameter = "mobile" };
            var withLod = await work.PostUploadObjectAsset(lodRequest, ObjectAssetCategoryEnum.Lod, new MemoryStream(lod), true);
            var lodInfo = withLod.GetContentInfo(ObjectContentSelectionEnum.LoD);
            Assert.Equal(("level 1", "mobile"), (lodInfo.assetParameter, lodInfo.assetCategoryParameter));
            Assert.Equal(lod, await Download.GetByteArrayAsync(lodInfo.url));

            await work.PostUploadObjectThumbnail(new RestWorkCommunication.UploadObjectThumbnailRequest { _id = id }, new MemoryStream(png), true);
            string thumbnail;
            // PostUploadObjectThumbnail's result is not used; the thumbnail URL is read from
            // backend state instead.
            lock (backend.State.Lock)
                thumbnail = backend.State.WorkObjects[id].ThumbnailUrl;
            Assert.Equal(png, await Download.GetByteArrayAsync(thumbnail));
            string roomId = backend.State.AddRoom("Studio");
            var room = await work.PostUploadRoomThumbnail(new RestWorkCommunication.UploadRoomThumbnailRequest { _id = roomId }, new MemoryStream(png), true, null, null);
            Assert.Equal("Studio", room.name);
            Assert.Equal(png, await Download.GetByteArrayAsync(room.thumbnailContentUrl));

            // Two assets remain after the uploads above: the canonical asset and the LoD.
            Assert.Equal(2, (await work.GetObjectAsync(id)).assets.Length);
            await work.DeleteObject(id);
            Assert.Equal(404, (await Assert.ThrowsAsync<ErrorInfo>(() => work.GetObjectAsync(id))).status);
            // Deleting the object also removes its stored files, so the LoD URL captured earlier
            // now answers 404.
            Assert.Equal(System.Net.HttpStatusCode.NotFound, (await Download.GetAsync(lodInfo.url)).StatusCode);
            // A blank id gives ArgumentException rather than an ErrorInfo carrying a server
            // status.
            await Assert.ThrowsAsync<ArgumentException>(() => work.GetObjectAsync(" "));
        }

        [Fact]
        public void ServerMetadataProductsAndReleasesBecomeProtobufMessages()
        {
            var metadata = new ServerMetadata { region = "eu", userMessage = "Hi", defaultRoomTemplates = new[] { "t1" } }.ToNotifyServerMetadata();
            Assert.Equal(("eu", "Hi", "t1"), (metadata.Region, metadata.UserMessage, metadata.DefaultRoomTemplates.Single()));
            // A null ServerMetadata converts to an empty message instead of throwing.
            Assert.Equal(new Comm.Comm.LiveTypes.ServerMetadata(), ((ServerMetadata)null).ToNotifyServerMetadata());

            var release = new ReleaseInfo { version = "2.0", url = "https://host/r", updateMessage = "New" };
            var product = new ProductInfo { name = "Viewer", productId = "viewer", currentRelease = release, metadata = new Dictionary<string, string> { ["channel"] = "beta" } }.ToPb();
            Assert.Equal(("Viewer", "viewer", "2.0", "https://host/r", "New"), (product.Name, product.ProductId, product.CurrentRelease.Version, product.CurrentRelease.Url, product.CurrentRelease.UpdateMessage));
            Assert.Equal(("channel", "beta"), (product.Metadata.Single().Key, product.Metadata.Single().Val));
            // No minimumRelease was set, so the protobuf field stays null.
            Assert.Null(product.MinimumRelease);

            var bare = new ProductInfo { name = "Tool", productId = "tool", currentRelease = new ReleaseInfo { version = "1", url = "u" } }.ToPb();
            // With no metadata the map is empty, and a missing updateMessage becomes "", the
            // protobuf string default.
            Assert.Equal((0, ""), (bare.Metadata.Count, bare.CurrentRelease.UpdateMessage));
        }

        /// <summary>
        /// Only filename and assets are set; the id is Guid.Empty and the other constructor
        /// arguments are null. Passing the single literal null binds to the array itself, so assets
        /// is null.
        /// </summary>
        static UploadObjectInfo Info(params ObjectAssetDataInfo[] assets) => new UploadObjectInfo(Guid.Empty, null, null, null, null, null, null) { filename = "chair.fbx", assets = assets };

        [Fact]
        public void GetContentInfoPicksTheCanonicalLodOrImportSource()
        {
            var canonical = new ObjectAssetDataInfo(ObjectAssetCategoryEnum.Canonical, "c", 1, "h1", "", "");
            var lod = new ObjectAssetDataInfo(ObjectAssetCategoryEnum.Lod, "l", 2, "h2", "p", "q");
            // A null entry comes first and the canonical asset comes after the LoD. This shows the
            // lookup skips nulls and matches by category, not by position.
            var info = Info(null, lod, canonical);
            info.importSource = new UploadObjectInfo.ImportSourceInfo { uploadContentUrl = "s", uploadContentLength = 3, uploadContentMd5Hash = "h3" };

            Assert.Equal(("c", 1L, "h1"), (info.GetContentInfo(ObjectContentSelectionEnum.Canonical).url, info.GetContentInfo(ObjectContentSelectionEnum.Canonical).length, info.GetContentInfo(ObjectContentSelectionEnum.Canonical).md5Hash));
            var pickedLod = info.GetContentInfo(ObjectContentSelectionEnum.LoD);
            Assert.Equal((ObjectAssetCategoryEnum.Lod, "l", "p", "q"), (pickedLod.assetCategory, pickedLod.url, pickedLod.assetParameter, pickedLod.assetCategoryParameter));
            var source = info.GetContentInfo(ObjectContentSelectionEnum.ImportSource);
            // The import-source entry is built from importSource's url, length and hash, with
            // category Unrecognized and an empty assetParameter.
            Assert.Equal((ObjectAssetCategoryEnum.Unrecognized, "s", 3L, "h3", ""), (source.assetCategory, source.url, source.length, source.md5Hash, source.assetParameter));
        }

        [Theory]
        [InlineData(ObjectContentSelectionEnum.Canonical)]
        [InlineData(ObjectContentSelectionEnum.LoD)]
        [InlineData(ObjectContentSelectionEnum.ImportSource)]
        public void GetContentInfoIsNullWithNothingToLookInAndThrowsWhenTheCategoryIsMissing(ObjectContentSelectionEnum kind)
        {
            // With assets null and importSource unset, every selection returns null.
            Assert.Null(Info(null).GetContentInfo(kind));
            // A non-empty asset list that lacks the requested category throws
            // NotImplementedException. ImportSource is skipped here because it reads importSource,
            // not the asset list.
            if (kind != ObjectContentSelectionEnum.ImportSource)
                Assert.Throws<NotImplementedException>(() => Info(new ObjectAssetDataInfo(ObjectAssetCategoryEnum.Unrecognized, "u", 0, "", "", "")).GetContentInfo(kind));
        }
    }
}
