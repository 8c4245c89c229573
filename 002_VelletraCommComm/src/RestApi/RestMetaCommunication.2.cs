/*
 * Fetches customer-wide settings from a metadata endpoint and defines the JSON shapes they arrive
 * in. The constructor stores the endpoint url, and GetCustomerMeta sends a request there with no
 * jwt and no body, returning the decoded CustomerSettings only when its success flag is set.
 * CustomerSettings nests the login, single sign-on, avatar, white-label, product and provider
 * types declared below, mostly as arrays. An unsuccessful reply is logged as a warning and a
 * FormatException as an error, and both end in the EmptyResponseFromServer error rather than the
 * settings.
 */
using Velletra.Base;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestMetaCommunication
    {
        /// <summary>
        /// Set once by the constructor; GetCustomerMeta requests this exact string with nothing
        /// appended.
        /// </summary>
        public readonly string url;


        public RestMetaCommunication(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Collect data that comes back from the RestMetaCommunication.GetCustomerMeta endpoint
        /// on the Velletra backend
        /// 
        /// Getting /meta automatically collects a one-time jwt that can be used to perform metaverse-level actions
        /// </summary>
        public class CustomerSettings : ServerResult<Object>
        {
            public string customerDisplayName { get; set; }
            public string environment { get; set; }
            /// <summary>
            /// Filled from the JSON field of the same name; jwtForRestApi reads and writes this
            /// same value.
            /// </summary>
            public string JWT_approved { get; set; }

            /// <summary>
            /// Alias of JWT_approved
            /// </summary>
            public string jwtForRestApi
            {
                // Both accessors go straight to JWT_approved, so setting either name changes both.
                get => JWT_approved;
                set => JWT_approved = value;
            }

            /// <summary>
            /// A plain string here, unlike the bool commcode flag in AllowedLoginMethods.
            /// </summary>
            public string commcode { get; set; }
            public string publicMetadataVersion { get; set; }
            public float metadataPollingInterval { get; set; }
            public string anonymousGuestPassword { get; set; }
            public string cognitoClientId { get; set; }
            public string cognitoHost { get; set; }
            public bool cognitoSamlEnabled { get; set; }
            public bool cognitoOAuthEnabled { get; set; }
            public string cognitoOAuthScope { get; set; }
            public string oidcSSOEnabled { get; set; }
            public string ssoSignInUrl { get; set; }
            public bool useReadyPlayerMeAvatarUrl { get; set; }
            public ReadyPlayerMeConfig[] readyPlayerMeConfig { get; set; }
            public bool readyPlayerMeFaceMocap { get; set; }
            public CustomerWhiteLabelTableInfo[] whiteLabelTableInfo { get; set; }
            public CustomerWhiteLabelTableInfo[] internalWhiteLabelTableInfo { get; set; }
            /// <summary>
            /// Each entry is a free-form string-to-string map rather than a typed class.
            /// </summary>
            public Dictionary<string,string>[] orgMetaTableInfo { get; set; }
            public OidcConfig[] oidcConfig { get; set; }
            public AllowedLoginMethods[] allowedLoginMethods { get; set; }
            public Provider[] providers { get; set; }
            public ProductInfo[] productsList { get; set; }
            public string extendedMetadata { get; set; }
        }


        public class ProductInfo
        {
            public string productId { get; set; }
            public string productName { get; set; }
            public string description { get; set; }
            public string devUrl { get; set; }
            public string prodUrl { get; set; }
            /// <summary>
            /// Elements are nullable, so a null entry stays null instead of becoming RUNTIME, the
            /// enum's zero value.
            /// </summary>
            public ProductType?[] productTypes { get; set; }
            /// <summary>
            /// Same as productTypes: a null element stays null rather than turning into WINDOWS.
            /// </summary>
            public ProductPlatform?[] productPlatforms { get; set; }
            public string? productSummary { get; set; }
            public string productLicense { get; set; }
            public string productWebsite { get; set; }
            public Dictionary<string,string> releaseInfo { get; set; }
            public string productOptions { get; set; }
            public string productIconUrl { get; set; }
        }

        /// <summary>
        /// Member order sets the underlying numbers, RUNTIME 0 through PLUGIN 3, so reordering
        /// changes any value carried as a number.
        /// </summary>
        public enum ProductType
        {
            RUNTIME,
            SDK,
            APP,
            PLUGIN
        }

        /// <summary>
        /// Likewise WINDOWS is 0 and IOS is 6; insert new platforms at the end to keep existing
        /// numbers.
        /// </summary>
        public enum ProductPlatform
        {
            WINDOWS,
            UWP,
            ANDROID,
            WEB,
            MAC,
            LINUX,
            IOS
        }

        /// <summary>
        /// Reached only through CustomerWhiteLabelTableInfo.saml2Config, one per white-label row.
        /// </summary>
        public class Saml2Config
        {
            public string ZoneProviderName { get; set; }
            public string ClientId { get; set; }
            public string IdentityProviderMetadataUrl { get; set; }
            public string IdentityProviderSignOutMetadataUrl { get; set; }
            public string IdentityProviderDiscoveryUrl { get; set; }
        }

        /// <summary>
        /// Used both as the top-level readyPlayerMeConfig array on CustomerSettings and as a single
        /// entry on each white-label row.
        /// </summary>
        public class ReadyPlayerMeConfig
        {
            public bool AllowGhostUsers { get; set; }
            public string Subdomain { get; set; }
            public string ApiKey { get; set; }
            public string Scene { get; set; }
        }

        /// <summary>
        /// Serves both whiteLabelTableInfo and internalWhiteLabelTableInfo on CustomerSettings;
        /// each row can carry its own SAML and avatar settings.
        /// </summary>
        public class CustomerWhiteLabelTableInfo
        {
            public string customerEnvironmentName { get; set; }
            public string changelogPreviewer { get; set; }
            public string devicesDashboard { get; set; }
            public string marketplaceUploader { get; set; }
            public string objectBrowser { get; set; }
            public string statistics { get; set; }
            public string customerWhiteLabelName { get; set; }
            public string customerWhiteLabelLogoUrl { get; set; }
            public string downloadsLink { get; set; }
            public Saml2Config saml2Config { get; set; }
            public ReadyPlayerMeConfig readyPlayerMeConfig { get; set; }
        }

        /// <summary>
        /// Arrives as the oidcConfig array on CustomerSettings; the user*Property fields name which
        /// claims in the user info response hold each value.
        /// </summary>
        public class OidcConfig
        {
            public string issuer { get; set; }
            public string clientId { get; set; }
            public string scope { get; set; }
            /// <summary>
            /// Path or url for the user info metadata endpoint
            /// </summary>
            public string userInfoEndpoint { get; set; }
            public string userNameProperty { get; set; }
            public string userSubjectProperty { get; set; }
            public string userEmailProperty { get; set; }
            public string userFirstNameProperty { get; set; }
            public string userLastNameProperty { get; set; }
            public string jwksEndpoint { get; set; } // example: {realm}/protocol/openid-connect/certs
            public string authorizationEndpoint { get; set; } // example: {realm}/protocol/openid-connect/auth
        }

        /// <summary>
        /// Each row is a set of on/off flags for login routes, tagged with isGlobal and orgName;
        /// note commcode is a bool here.
        /// </summary>
        public class AllowedLoginMethods
        {
            public bool isGlobal { get; set; }
            public string orgName { get; set; }
            public bool commcode { get; set; }
            public bool username { get; set; }
            public bool guestAccount { get; set; }
            public bool scrambledGuestAccount { get; set; }
            public bool saml { get; set; }
            public bool oidc { get; set; }
            public bool cognitoSso { get; set; }
            public bool cognitoOauth { get; set; }
        }

        /// <summary>
        /// One entry per external sign-in provider, mixing display fields such as logo and
        /// buttonColor with the OAuth endpoints and scope.
        /// </summary>
        public class Provider
        {
            public string name { get; set; }
            public string clientId { get; set; }
            public string logo { get; set; }
            public string buttonColor { get; set; }
            public string authorizationUrl { get; set; }
            public string tokenUrl { get; set; }
            public string redirectUrl { get; set; }
            public string scope { get; set; }
            public bool implicitFlow { get; set; }
        }

        /// <summary>
        /// Fetches all meta data about the current customer that may affect functionality of the application
        /// 
        /// Call this and cache the results to avoid doing it later in the game when you need the data
        /// </summary>
        /// <returns></returns>
        public async Task<ServerResult<CustomerSettings>> GetCustomerMeta()
        {
            try
            {
                // No jwt and no body, with RestUtils' default method and marshalling; the reply is
                // decoded straight into CustomerSettings.
                var response = await RestUtils.SendRequest<CustomerSettings>(null, null, $"{url}");

                // Only a reply with success set is returned as it came from the server.
                if (response.success)
                {
                    return response;
                }
                else
                {
                    // The whole decoded reply is logged through its ToString, then control falls
                    // through to the shared error return.
                    VelletraLogger.LogWarning($"GetMetaFailed: {response}");
                }
            } catch (FormatException e)
            {
                // Only FormatException is caught here; other exceptions propagate to the caller.
                VelletraLogger.LogError($"GetMetaE: {e.ToString()}");
            }

            // Reached from both the unsuccessful-reply and the FormatException paths, converted to
            // the method's ServerResult return type.
            return ErrorInfoStatics.Exceptions.EmptyResponseFromServer;
        }
    }
}
