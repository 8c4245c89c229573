namespace Velletra.Base.Core
{
    /// <summary>Facts about the build the program was shipped as.</summary>
    public static class IntegrationInfo
    {
        /// <summary>Set for builds run on the customer's own servers, which may use self-signed certificates.</summary>
        public static bool OnPremisesBuild = false;
    }
}
