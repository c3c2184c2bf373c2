// Stand-in for the bank's REST back end and identity server, which can't be had here: the OAuth2
// token endpoint (password and client_credentials grants) and the bearer check of the API.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using BelneTo.Rest.Common.Authorization.Permissions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Primitives;

namespace BankServer
{
    public class Token
    {
        public Client Client { get; set; }
        public Login Login { get; set; }
        public DateTime Expires { get; set; }
    }

    public static class Auth
    {
        private const int LifetimeSeconds = 3600;
        private static readonly ConcurrentDictionary<string, Token> tokens = new ConcurrentDictionary<string, Token>();

        public static void MapTokenEndpoint(this IEndpointRouteBuilder app, Store store)
        {
            app.MapPost("connect/token", async (HttpRequest request) =>
            {
                if (!request.HasFormContentType)
                    return Error("invalid_request", "form expected");
                IFormCollection form = await request.ReadFormAsync();
                // This stub reads the client id and secret only from the form body. An OAuth2
                // token endpoint must also accept them through HTTP Basic authentication.
                Client client = store.Clients.FirstOrDefault(c => c.ClientId == form["client_id"] && c.ClientSecret == form["client_secret"]);
                if (client == null)
                    return Error("invalid_client", null, StatusCodes.Status401Unauthorized);
                string grant = form["grant_type"];
                if (grant != "password" && grant != "client_credentials")
                    return Error("unsupported_grant_type", null);
                if (!client.GrantTypes.Contains(grant))
                    return Error("unauthorized_client", null);
                string[] scopes = ((string)form["scope"] ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (scopes.Any(s => !client.Scopes.Contains(s)))
                    return Error("invalid_scope", null);

                Login login = null;
                if (grant == "password")
                {
                    login = store.Logins.FirstOrDefault(l => l.User.Username == form["username"]);
                    if (login == null || login.Password != form["password"])
                        return Error("invalid_grant", "invalid_username_or_password");
                }

                string value = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                tokens[value] = new Token { Client = client, Login = login, Expires = DateTime.UtcNow.AddSeconds(LifetimeSeconds) };
                // The token answer is sent without a Cache-Control: no-store header, which an
                // OAuth2 token response is required to carry.
                return Results.Json(new Dictionary<string, object>
                {
                    ["access_token"] = value,
                    ["expires_in"] = LifetimeSeconds,
                    ["token_type"] = "Bearer",
                    ["scope"] = string.Join(" ", scopes.Any() ? scopes : client.Scopes)
                });
            });
        }

        private static IResult Error(string error, string description, int status = StatusCodes.Status400BadRequest)
        {
            var body = new Dictionary<string, string> { ["error"] = error };
            if (description != null)
                body["error_description"] = description;
            return Results.Json(body, statusCode: status);
        }

        /// <summary>
        /// Lets through only requests with a live bearer token (one issued for a user when
        /// forUser), else answers 401 with an authorization result as the app reads it.
        /// </summary>
        public static RouteGroupBuilder RequireToken(this RouteGroupBuilder group, bool forUser)
        {
            return group.AddEndpointFilter(async (context, next) =>
            {
                HttpContext http = context.HttpContext;
                string header = http.Request.Headers.Authorization;
                Token token = null;
                if (header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                    tokens.TryGetValue(header.Substring(7).Trim(), out token);
                if (token == null || token.Expires < DateTime.UtcNow || (forUser && token.Login == null))
                {
                    http.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                    return Json.Write(new ActivityAuthorizationResult { Status = "unauthorized", StatusReason = "invalid-token" }, StatusCodes.Status401Unauthorized);
                }
                http.Items[typeof(Token)] = token;
                return await next(context);
            });
        }

        public static Login Login(this HttpContext http)
        {
            return (http.Items[typeof(Token)] as Token)?.Login;
        }

        /// <summary>
        /// The party the request acts for: the CustomerId header the app sends, when the user may
        /// act for it; else the user's own party when no header came; null when it may not.
        /// </summary>
        public static string ActingParty(this HttpContext http, Store store)
        {
            Login login = http.Login();
            StringValues header = http.Request.Headers["CustomerId"];
            if (StringValues.IsNullOrEmpty(header))
                return login.User.CustomerNumber;
            return store.PartiesOf(login.User).Contains((string)header) ? (string)header : null;
        }
    }
}
