// Stand-in for the backend's admin portal sign-in: an administrator's API key (kept as a hash) gives a session
// token with the administrator's permissions.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using static Server.BackendServer;

namespace Server
{
    public class AdminKey
    {
        public string AccountId;
        public bool CanManagePermissions;
        public bool CanManageProducts;
        public bool CanUnregisteredProd;
    }

    public partial class BackendState
    {
        public readonly Dictionary<string, AdminKey> AdminKeys = new Dictionary<string, AdminKey>();

        /// <summary>
        /// Gives the account with this e-mail (created when missing) an admin API key and returns the key.
        /// </summary>
        public string AddAdminApiKey(string email, bool canManagePermissions, bool canManageProducts, bool canUnregisteredProd)
        {
            string key = NewSecret();
            lock (Lock)
            {
                var account = FindByEmail(email);
                if (account == null)
                    Accounts[(account = new Account { Email = email }).Id] = account;
                AdminKeys[Hash("admin", key)] = new AdminKey
                {
                    AccountId = account.Id, CanManagePermissions = canManagePermissions, CanManageProducts = canManageProducts, CanUnregisteredProd = canUnregisteredProd
                };
            }
            return key;
        }
    }

    public class AdminArea : IBackendArea
    {
        record ApiKeyBody(string apiKey);

        public void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState s)
        {
            api.MapPost("/admin/login/apiKey", async (HttpContext ctx) =>
            {
                var b = await RoomsArea.ReadBody<ApiKeyBody>(ctx);
                lock (s.Lock)
                {
                    if (string.IsNullOrEmpty(b?.apiKey) || !s.AdminKeys.TryGetValue(BackendState.Hash("admin", b.apiKey), out var key))
                        return Error(401, "InvalidApiKey", "The admin API key is wrong.");
                    return Results.Json(new
                    {
                        token = s.IssueToken(key.AccountId, TimeSpan.FromHours(12)), email = s.Accounts[key.AccountId].Email, isAdmin = true,
                        canManagePermissions = key.CanManagePermissions, canManageProducts = key.CanManageProducts, canUnregisteredProd = key.CanUnregisteredProd
                    });
                }
            });
        }
    }
}
