/*
 * Sends a GET to "user/logout" with no query parameters and returns plain success or the
 * passed-through error, without reading any response data.
 */
using System.Threading.Tasks;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    partial class RestUserCommunication
    {
        public async Task<Result> Logout()
        {
            var result = await Client.Get<NilQueryString, NilResult>($"user/logout", new NilQueryString());

            if(result.Ok(out var error))
            {
                return Result.Success();
            }
            else
            {
                return Result.PassError(error);
            }
        }
    }
}
