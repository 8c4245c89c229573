/*
 * Signs up an account against the given server, logs in, and sets the returned token on the same
 * endpoint object the client was built with. Only then does it read the profile.
 */
using System;
using System.Threading.Tasks;
using Velletra.Comm.Comm.RestApi;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

// Usage: RestClient http://127.0.0.1:PORT [email] [password]
if (args.Length < 1)
{
    Console.Error.WriteLine("usage: RestClient SERVER_URL [email] [password]");
    return 1;
}

// Without an e-mail argument, a new GUID in "N" form goes into the address, so each run signs up a
// fresh account.
string email = args.Length > 1 ? args[1] : $"demo-{Guid.NewGuid():N}@example.com";
string password = args.Length > 2 ? args[2] : "demo-password";
var endpoint = new RestApiEndpoint(args[0]);
var client = new RestUserCommunication(endpoint);

// Only ErrorInfo is caught and mapped to exit code 1; any other exception leaves the program
// unhandled.
try
{
    var account = await client.PostLocalAccountSignupAsync(new SignupRequest { email = email, password = password, screenName = "Demo", firstName = "Dee", lastName = "Mo" });
    Console.WriteLine($"Signed up {email} as {account._id}");

    endpoint.AuthorizationToken = (await client.PostLocalAccountLoginAsync(new LoginRequest { email = email, password = password })).token;
    Console.WriteLine("Logged in");

    var profile = await client.GetUserProfileAsync();
    Console.WriteLine($"Profile: {profile.screenName} ({profile.firstName} {profile.lastName}, {profile.email})");
    return 0;
}
catch (ErrorInfo e)
{
    Console.Error.WriteLine("Server error: " + e);
    return 1;
}
