/*
 * The constructor passes endpoint and token to the base; GetTransformUpdateMask packs the flags
 * into bits 1, 2, 4 and 8, so x plus rotation gives 9.
 */
using System.Threading;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestRoomDataCommunication : RestCommunicationBase
    {
        public RestRoomDataCommunication(RestApiEndpoint endpoint, CancellationToken ct = default) : base(endpoint, ct) { }

        static int GetTransformUpdateMask(bool x, bool y, bool z, bool rotation) =>
            (x ? 1 : 0) | (y ? 2 : 0) | (z ? 4 : 0) | (rotation ? 8 : 0);
    }
}
