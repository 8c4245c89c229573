using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    partial class RestUserCommunication
    {
        /// <summary>
        /// Sends a PUT with the added and removed role names to "user/roles/&lt;dashed user
        /// id&gt;". Both lists are copied with ToArray, so a null list throws before any request is
        /// sent.
        /// </summary>
        public async Task<Result> UpdateRoles(Guid userId, List<string> addRoles, List<string> removeRoles)
        {
            var result = await Client.Put<UpdateMemberRolesRequest, NilResult>($"user/roles/{userId.ToDashedString()}",
                new UpdateMemberRolesRequest { addRoles = addRoles.ToArray(), removeRoles = removeRoles.ToArray() });

            return result.Ok(out var error)
                ? Result.Success()
                : Result.PassError(error);
        }
    }
}
