using System.Threading;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestAdminCommunication : RestCommunicationBase
    {
        /// <summary>
        /// Passes the endpoint and the optional cancellation token to RestCommunicationBase.
        /// </summary>
        public RestAdminCommunication(RestApiEndpoint endpoint, CancellationToken ct = default) : base(endpoint, ct) { }
    }
}
