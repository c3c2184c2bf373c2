// Stand-in for the bank's REST back end and identity server, which can't be had here: a small
// ASP.NET Core server on http://127.0.0.1:5080/ (unless --urls says otherwise) answering the calls
// the app makes, from state held in memory and seeded from seed.json.
using System;
using System.IO;
using System.Linq;
using BankServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Logging;

Server.Build(args).Run();

namespace BankServer
{
    /// <summary>
    /// The server, built but not started: the program runs it, tests start it in their own process.
    /// </summary>
    public static class Server
    {
        public static WebApplication Build(string[] args)
        {
            // No watching of settings files: tests start many servers, each watcher costs an inotify instance.
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args.Append("--hostBuilder:reloadConfigOnChange=false").ToArray());
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:5080/");
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            WebApplication app = builder.Build();

            Store store = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            app.MapTokenEndpoint(store);

            // Pre-login calls go without a token, the start's sync calls carry the channel's token,
            // the rest a user's token.
            RouteGroupBuilder open = app.MapGroup("");
            RouteGroupBuilder channel = app.MapGroup("").RequireToken(false);
            RouteGroupBuilder user = app.MapGroup("").RequireToken(true);
            DialogApi.Map(open, channel, user, store);
            CatalogApi.Map(open, user, store);
            CustomerApi.Map(user, store);
            PaymentApi.Map(user, store);
            ProfileApi.Map(user, store);
            PreloginApi.Map(open, store);
            PaymentOrderApi.Map(user, store);
            SettingsApi.Map(user, store);
            ExchangeApi.Map(open, user, store);
            CardApi.Map(user, store);
            AccountApi.Map(user, store);
            return app;
        }
    }
}
