using System.Runtime.InteropServices;

namespace Velletra.Comm.Comm
{
    /// <summary>
    /// How this build of the client identifies itself to the servers.
    /// </summary>
    public static class IntegrationInfo
    {
        public static string VelletraProductId { get; set; } = "velletra";

        /// <summary>
        /// True in builds for on-premises servers, whose certificates are self-issued.
        /// </summary>
        public static bool OnPremisesBuild { get; set; }

        public static string ComputeUserAgent() =>
            $"{VelletraProductId}/{typeof(IntegrationInfo).Assembly.GetName().Version} ({RuntimeInformation.OSDescription}; {RuntimeInformation.FrameworkDescription})";
    }
}
