using Velletra.Base;
using System.Collections.Generic;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// The default expected response from the REST endpoint in the case that it is not an error, and no return data
    /// </summary>
    public class GenericResponse
    {
        public bool success { get; set; }


        public override string ToString()
        {
            return $"GenericResponse[success: {success}]";
        }
    }


    /// <summary>
    /// Another common type of response, just containing a JWT
    /// <br></br>
    /// <br></br>
    /// The server may also add a field to the JSON object here that desktopclient doesn't know about,
    /// it's called "MustChangePassword" and it if appears, can be decoded in a new version of the runtime
    /// to create a password change flow if we want to enable that in the future
    /// </summary>
    public class LoginResultLegacy : ServerResult<Dictionary<string,string>>
    {
        public string jwt { get; set; }

        public override string ToString()
        {
            // Only the token's length is printed, so logging this result does not write out the
            // JWT itself.
            return $"LoginResult[success: {success}, jwtB64Len: {jwt?.Length ?? 0}]";
        }
    }


    /// <summary>
    /// The server can optionally request that you change your password here
    /// </summary>
    public class LoginResult : LoginResultLegacy
    {
        /// <summary>
        /// Null when the server sends no "response" object, so check it before reading
        /// MustChangePassword.
        /// </summary>
        public PasswordChangeRequest response { get; set; }
        public class PasswordChangeRequest
        {
            /// <summary>
            /// Reads as false when the field is absent.
            /// </summary>
            public bool MustChangePassword { get; set; } = false;

            public Dictionary<string, string> PasswordChangeOptions { get; set; } = null;
        }
    }


    /// <summary>
    /// Another common type of response, just containing a comm code
    /// </summary>
    public class CommIdResult : ServerResult<Dictionary<string, string>>
    {
        public string commCode { get; set; }


        public override string ToString()
        {
            // Unlike the token results, this prints the comm code itself.
            return $"CommIdResult[success: {success}, commCode: {commCode}]";
        }
    }


    /// <summary>
    /// Another common type of response, just containing a JWT
    /// </summary>
    public class TokenResult : ServerResult<Dictionary<string, string>>
    {
        public string jwt { get; set; }


        public override string ToString()
        {
            return $"TokenResult[success: {success}, jwtB64Len: {jwt?.Length ?? 0}]";
        }
    }

    public partial class RestUserCommunication
    {
        public class GuestTokenResult : ServerResult<object>
        {
            public string jwt { get; set; }

            public override string ToString()
            {
                return $"GuestTokenResult[success: {success}, jwtB64Len: {jwt?.Length ?? 0}]";
            }
        }

        public class GuestRegistrationTokenResult : ServerResult<object>
        {
            public string registrationToken { get; set; }

            public override string ToString()
            {
                return $"GuestRegistrationTokenResult[success: {success}, registrationTokenLen: {registrationToken?.Length ?? 0}]";
            }
        }
    }
}
