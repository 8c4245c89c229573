using System;

namespace Velletra.Comm.Common
{
    /// <summary>
    /// URL-safe base64 (RFC 4648 §5: '-' and '_' for '+' and '/', no '=' padding), as Guids travel in URL paths.
    /// </summary>
    public static class Url64coding
    {
        public static string EncodeGuid(Guid id) => Convert.ToBase64String(id.ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }
}
