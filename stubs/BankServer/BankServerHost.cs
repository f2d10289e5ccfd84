// Stands in for the bank's servers: the web host. Bound to 127.0.0.1 on the port of BANKSERVER_PORT (default 5080)
// or the --urls given; tests start it in-process on a free loopback port with BankServerHost.StartAsync(0).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BankServer
{
    public static class BankServerHost
    {
        static readonly ConcurrentDictionary<string, WebApplication> Running = new ConcurrentDictionary<string, WebApplication>();

        public static async Task Main(string[] args)
        {
            var port = System.Environment.GetEnvironmentVariable("BANKSERVER_PORT");
            var app = Build(args, args.Contains("--urls") ? null : $"http://127.0.0.1:{(string.IsNullOrEmpty(port) ? "5080" : port)}", BankState.Load(), true);
            await app.RunAsync();
        }

        /// <summary>Starts the server on 127.0.0.1 (port 0: a free one) and returns its base URL.</summary>
        public static async Task<string> StartAsync(int port = 0, BankState state = null)
        {
            var app = Build(new string[0], $"http://127.0.0.1:{port}", state ?? BankState.Load(), false);
            await app.StartAsync();
            var url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            Running[url] = app;
            return url;
        }

        public static async Task StopAsync(string url)
        {
            if (Running.TryRemove(url, out var app))
                await app.DisposeAsync();
        }

        static WebApplication Build(string[] args, string url, BankState state, bool log)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (url != null)
                builder.WebHost.UseUrls(url);
            if (!log)
                builder.Logging.ClearProviders();
            var minutes = System.Environment.GetEnvironmentVariable("BANKSERVER_SESSION_MINUTES");
            if (!string.IsNullOrEmpty(minutes))
                state.SessionTimeout = TimeSpan.FromMinutes(double.Parse(minutes, System.Globalization.CultureInfo.InvariantCulture));
            var app = builder.Build();
            app.MapPost("/methods/{operation}", context => MethodLayer.Handle(context, state));
            SiteRoutes.Map(app, state);
            AccountOpening.Map(app, state);
            return app;
        }
    }
}
