// Stand-in for the product's backend: the REST server the client library (002) calls. A small ASP.NET Core
// server bound to a loopback address, keeping its accounts, tokens, codes and links in memory (BackendState).
// Each area of endpoints is one class implementing IBackendArea in its own file (Server.Accounts.cs, ...);
// every such class is mapped at start, so a new area needs only its new file.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
    /// <summary>
    /// One area of endpoints; api is the "/api" group, root the server's root (for paths outside it, e.g. "/work").
    /// </summary>
    public interface IBackendArea
    {
        void Map(IEndpointRouteBuilder root, IEndpointRouteBuilder api, BackendState state);
    }

    public static class BackendServer
    {
        public const string ApiPath = "api";

        /// <summary>
        /// Starts the server on url (e.g. "http://127.0.0.1:0" for a free port) and returns it with the address
        /// it listens on.
        /// </summary>
        public static async Task<(WebApplication app, string address)> StartAsync(string url, BackendState state)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            var app = builder.Build();

            var api = app.MapGroup("/" + ApiPath);
            foreach (var area in typeof(BackendServer).Assembly.GetTypes().Where(t => t.IsClass && typeof(IBackendArea).IsAssignableFrom(t)))
                ((IBackendArea)Activator.CreateInstance(area)).Map(app, api, state);

            await app.StartAsync();
            return (app, app.Urls.First());
        }

        public static async Task Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Server http://127.0.0.1:PORT");
                return;
            }

            var (app, address) = await StartAsync(args[0], new BackendState());
            Console.WriteLine($"Backend stand-in listening on {address} (API under /{ApiPath}); Ctrl+C stops it.");
            await app.WaitForShutdownAsync();
        }

        public static IResult Error(int status, string code, string message, string additionalData = null) =>
            Results.Json(new { httpStatus = status, code, message, additionalData }, statusCode: status);

        /// <summary>The answer to a call without a valid token.</summary>
        public static readonly IResult Unauthorized = Error(401, "Unauthorized", "A valid bearer token is required.");
        public static readonly IResult NoRoom = Error(404, "RoomNotFound", "The room does not exist.");
    }
}
