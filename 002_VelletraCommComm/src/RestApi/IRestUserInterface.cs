using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json.Serialization;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using Velletra.RtcCommon.Data.Strings;

namespace Velletra.Comm.Comm.RestApi
{
    // Use this type to communicate with a "RestServer" endpoint
    // Additionally, this interface is really easy to write mocks for
    public interface IRestUserInterface
    {
        /// <summary>
        /// A narrow login surface that makes mocking easy.
        /// </summary>
        Task<Result<RestUserCommunication.LoginResult>> Login(string username, string password, bool passwordEncrypted);
        Task<Result<RestUserCommunication.LoginResult>> LoginSso(Guid code);
        Task<Result<RestUserCommunication.LoginResult>> LoginGuest(string username, Action<bool, string> cb);
    }
}
