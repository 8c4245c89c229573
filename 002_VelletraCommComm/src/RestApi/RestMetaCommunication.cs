/*
 * Declares the configuration that the meta endpoints return about the server and the customer, and
 * implements FetchServerMetadata to load it. Every property of CustomerSettings and ServerMetadata
 * is bound to an explicit JSON name, so the C# property names can change without changing the wire
 * format. WebGlTokenRequest and the extension class stand on their own: the first carries a token
 * with view flags and their defaults, and the second appends optional metadata query properties to
 * a dictionary.
 */
using Velletra.Comm.Common;
using System;
using System.Collections.Generic;
using Velletra.RtcCommon.Data;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Text.Json;

namespace Velletra.Comm.Comm.RestApi
{
    //Metaverse convenience function
    public sealed class WebGlTokenRequest
    {
        public string Token;
        /// <summary>
        /// With these defaults, an instance that sets only Token allows first person and spectator
        /// views, does not force spectate-only, and does not log XR windows.
        /// </summary>
        public bool LogXRWindows = false;
        public bool AllowFirstPerson = true;
        public bool AllowSpectator = true;
        public bool SpectateOnly = false;
    }

    public static class RestMetaCommunicationExt
    {
        /// <summary>
        /// Follows the same key rules as RestAdminCommunicationExt.InsertMetadataProps: each
        /// argument that has a value is added under its own parameter name, and setMeta adds
        /// set=true. A key already present in urlProps makes Dictionary.Add throw.
        /// </summary>
        public static void InsertMetadataProps(this RestMetaCommunication self, Dictionary<string, string> urlProps, string expectAccessType, string targetDirectHelp, string expectMetadataType, bool setMeta)
        {
            if (expectAccessType.HasValue())
                urlProps.Add(nameof(expectAccessType), expectAccessType);
            if (targetDirectHelp.HasValue())
                urlProps.Add(nameof(targetDirectHelp), targetDirectHelp);
            if (expectMetadataType.HasValue())
                urlProps.Add(nameof(expectMetadataType), expectMetadataType);
            if (setMeta)
                urlProps.Add("set", "true");
        }
    }

    public partial interface IRestMetaCommunication
    {
        /// <summary>
        /// Loads the server-wide metadata, including customer settings and the configuration for
        /// each sign-on provider.
        /// </summary>
        Task<Result<ServerMetadata>> FetchServerMetadata();

        /// <summary>
        /// The four optional arguments have the same names as the InsertMetadataProps parameters
        /// and default to null and false.
        /// </summary>
        Task<Result<RestObjExt>> FetchStreamRestForSessionInfo(
            string expectAccessType = null,
            string targetDirectHelp = null,
            string expectMetadataType = null,
            bool setMeta = false);

        /// <summary>
        /// Takes the same four arguments as FetchStreamRestForSessionInfo, but here none of them is
        /// optional.
        /// </summary>
        Task<Result<CustomerSettings>> FetchCustomerSettings(string expectAccessType, string targetDirectHelp, string expectMetadataType, bool setMeta);
    }

    partial class RestMetaCommunication : IRestMetaCommunication
    {
        //Cached for file downloading
        int customerId;

        #region Nested Types
        /// <summary>
        /// Per-customer feature switches and integration settings. The nullable ids saml2Id and
        /// oidcId stay null when the server omits them, and the nested config objects stay null
        /// when their keys are missing.
        /// </summary>
        public class CustomerSettings
        {
            [JsonPropertyName("customerSettingsId")]
            public int customerSettingsId { get; set; }

            [JsonPropertyName("customerId")]
            public int customerId { get; set; }

            [JsonPropertyName("useSaml2")]
            public bool useSaml2 { get; set; }

            [JsonPropertyName("saml2Id")]
            public int? saml2Id { get; set; }

            [JsonPropertyName("useVelletraAsServiceProvider")]
            public bool useVelletraAsServiceProvider { get; set; }

            [JsonPropertyName("enforceInviteFlow")]
            public bool enforceInviteFlow { get; set; }

            [JsonPropertyName("enableSplashScreen")]
            public bool enableSplashScreen { get; set; }

            [JsonPropertyName("enablePreflightScreen")]
            public bool enablePreflightScreen { get; set; }

            [JsonPropertyName("enableJoinRedemption")]
            public bool enableJoinRedemption { get; set; }

            [JsonPropertyName("enableQrCodeDebug")]
            public bool enableQrCodeDebug { get; set; }

            [JsonPropertyName("geolocationKey")]
            public string geolocationKey { get; set; }

            [JsonPropertyName("enableRoomSignalR")]
            public bool enableRoomSignalR { get; set; }

            [JsonPropertyName("enableMetaverseSignalR")]
            public bool enableMetaverseSignalR { get; set; }

            [JsonPropertyName("enableLootLockerApi")]
            public bool enableLootLockerApi { get; set; }

            [JsonPropertyName("enableCollabSessions")]
            public bool enableCollabSessions { get; set; }

            [JsonPropertyName("isProduction")]
            public bool isProduction { get; set; }

            [JsonPropertyName("tapfidTokenKey")]
            public string tapfidTokenKey { get; set; }

            [JsonPropertyName("allowEmptyPings")]
            public bool allowEmptyPings { get; set; }

            [JsonPropertyName("enableRoomSettings")]
            public bool enableRoomSettings { get; set; }

            [JsonPropertyName("defaultVelletraSpaceUrlValue")]
            public string defaultVelletraSpaceUrlValue { get; set; }

            [JsonPropertyName("translationServiceApiKey")]
            public string translationServiceApiKey { get; set; }

            [JsonPropertyName("guestsEnabled")]
            public bool guestsEnabled { get; set; }

            /// <summary>
            /// Left null when the JSON has no such key, rather than becoming an empty array.
            /// </summary>
            [JsonPropertyName("guestAutoInviteUserGroups")]
            public string[] guestAutoInviteUserGroups { get; set; }

            [JsonPropertyName("enableServerAdmin")]
            public bool enableServerAdmin { get; set; }

            [JsonPropertyName("enablePasswordReset")]
            public bool enablePasswordReset { get; set; }

            [JsonPropertyName("enableAccessibilityControls")]
            public bool enableAccessibilityControls { get; set; }

            [JsonPropertyName("readyPlayerMe")]
            public ReadyPlayerMeConfig readyPlayerMe { get; set; }

            [JsonPropertyName("enableInstallationRequests")]
            public bool enableInstallationRequests { get; set; }

            /// <summary>
            /// The OIDC id, the useOidc switch and the oidc config are bound independently, so
            /// useOidc can be true while oidc is null if the server sends no config.
            /// </summary>
            [JsonPropertyName("oidcId")]
            public int? oidcId { get; set; }

            [JsonPropertyName("useOidc")]
            public bool useOidc { get; set; }

            [JsonPropertyName("oidc")]
            public OidcConfig oidc { get; set; }
        }

        /// <summary>
        /// Inherits every CustomerSettings property and adds a private CustomerSettings-typed
        /// property, customer_settings, with no JsonPropertyName.
        /// </summary>
        public class CustomerSettingsRest : CustomerSettings
        {
            CustomerSettings customer_settings { get; set; }
        }

        /// <summary>
        /// Top-level response of meta/server_metadata. Each enabled flag and its settings object
        /// are separate properties, so a settings object can be present or null regardless of its
        /// flag.
        /// </summary>
        public class ServerMetadata
        {
            [JsonPropertyName("customerSettings")]
            public CustomerSettings customerSettings { get; set; }

            [JsonPropertyName("saml2Enabled")]
            public bool saml2Enabled { get; set; }

            [JsonPropertyName("saml2Settings")]
            public Saml2Config saml2Settings { get; set; }

            [JsonPropertyName("oidcEnabled")]
            public bool oidcEnabled { get; set; }

            [JsonPropertyName("oidcSettings")]
            public OidcConfig oidcSettings { get; set; }

            [JsonPropertyName("readyPlayerMeEnabled")]
            public bool readyPlayerMeEnabled { get; set; }

            [JsonPropertyName("readyPlayerMeSettings")]
            public ReadyPlayerMeConfig readyPlayerMeSettings { get; set; }

            [JsonPropertyName("ssoRedirectUrl")]
            public string ssoRedirectUrl { get; set; }
        }

        /// <summary>
        /// SAML configuration in which saml2Id and certId are nullable; sha256Fingerprint is typed
        /// as a bool flag, not as the fingerprint value.
        /// </summary>
        public class Saml2Config
        {
            [JsonPropertyName("saml2Id")]
            public int? saml2Id { get; set; }

            [JsonPropertyName("samlType")]
            public int samlType { get; set; }

            [JsonPropertyName("ssoUrl")]
            public string ssoUrl { get; set; }

            [JsonPropertyName("sloUrl")]
            public string sloUrl { get; set; }

            [JsonPropertyName("spEntityId")]
            public string spEntityId { get; set; }

            [JsonPropertyName("idpEntityId")]
            public string idpEntityId { get; set; }

            [JsonPropertyName("postUrl")]
            public string postUrl { get; set; }

            [JsonPropertyName("certId")]
            public int? certId { get; set; }

            /// <summary>
            /// A bool, so it can only record true or false and never carries fingerprint text.
            /// </summary>
            [JsonPropertyName("sha256Fingerprint")]
            public bool sha256Fingerprint { get; set; }
        }

        public class ReadyPlayerMeConfig
        {
            [JsonPropertyName("readyPlayerMeId")]
            public int? readyPlayerMeId { get; set; }

            [JsonPropertyName("iframeHtml")]
            public string iframeHtml { get; set; }

            [JsonPropertyName("apiKey")]
            public string apiKey { get; set; }

            [JsonPropertyName("subdomain")]
            public string subdomain { get; set; }
        }

        /// <summary>
        /// id is a byte, which limits it to values from 0 to 255.
        /// </summary>
        public sealed class CustomerWhiteLabelTableInfo
        {
            public byte id;
            public string html;
            public string value;
        }

        /// <summary>
        /// scopes and acceptedAlgorithms are arrays that stay null when the JSON omits them.
        /// </summary>
        public class OidcConfig
        {
            [JsonPropertyName("oidcId")]
            public int? oidcId { get; set; }

            [JsonPropertyName("providerUrl")]
            public string providerUrl { get; set; }

            [JsonPropertyName("clientId")]
            public string clientId { get; set; }

            [JsonPropertyName("clientSecret")]
            public string clientSecret { get; set; }

            [JsonPropertyName("scopes")]
            public string[] scopes { get; set; }

            [JsonPropertyName("useAuthHeader")]
            public bool useAuthHeader { get; set; }

            [JsonPropertyName("useInternalServerCallback")]
            public bool useInternalServerCallback { get; set; }

            [JsonPropertyName("acceptedAlgorithms")]
            public string[] acceptedAlgorithms { get; set; }
        }

        /// <summary>
        /// These properties have no JsonPropertyName, so they bind by their own lowercase names.
        /// </summary>
        public class AllowedLoginMethods
        {
            public bool all { get; set; }

            public Provider[] providers { get; set; }
        }

        public sealed class Provider
        {
            public readonly string name;
            public readonly string type;
            public readonly string authorizationURL;
            public readonly string clientId;
            public readonly IReadOnlyList<string> scopes;
            public readonly bool useAuthHeader;
        }


        /// <summary>
        /// Product record with readonly fields; releaseDate is a string, while createdAt and
        /// updatedAt are DateTime values.
        /// </summary>
        public sealed class ProductInfo
        {
            public readonly int id;
            public readonly string productName;
            public readonly string description;
            public readonly string releaseDate;
            public readonly DateTime createdAt;
            public readonly DateTime updatedAt;
            public readonly string latestVersion;
        }
        #endregion

        #region Meta Data Communication
        /// <summary>
        /// Gets meta/server_metadata. On success the ServerMetadata is returned directly and
        /// converted implicitly to a successful Result; otherwise the error is forwarded.
        /// </summary>
        public async Task<Result<ServerMetadata>> FetchServerMetadata()
        {
            var serverMetaOper = await Client.GetObject<ServerMetadata>($"meta/server_metadata");
            if (serverMetaOper.Ok(out var error))
                return serverMetaOper.Value;

            return Result<ServerMetadata>.PassError(error);
        }
        #endregion
    }
}
