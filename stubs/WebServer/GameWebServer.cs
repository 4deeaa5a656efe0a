// Stand-in for the game's web server, not its code: it serves the files of its data folder by
// host and path (data/<host>/<path>), answers 404 for what it lacks, logs each request to
// requests.log and stores each posted form as forms/<n>.txt in its store folder. It listens on
// 127.0.0.1; the engine stand-in's WWW sends requests here when GAME_WEB_SERVER names it.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class GameWebServer
{
    public static WebApplication Start(string url, string dataDir, string storeDir)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        string data = Path.GetFullPath(dataDir), forms = Path.Combine(storeDir, "forms"), log = Path.Combine(storeDir, "requests.log");
        Directory.CreateDirectory(forms);
        var gate = new object();
        app.Run(async context =>
        {
            var request = context.Request;
            string host = request.Host.Host, path = request.Path.Value ?? "/";
            string file = Path.GetFullPath(Path.Combine(data, host, path.TrimStart('/')));
            if (request.HasFormContentType)
            {
                var form = await request.ReadFormAsync();
                string text = host + path + "\n" + string.Join("\n", form.Select(f => f.Key + "=" + f.Value));
                lock (gate) File.WriteAllText(Path.Combine(forms, Directory.GetFiles(forms).Length + 1 + ".txt"), text);
            }
            else if (file.StartsWith(data + Path.DirectorySeparatorChar) && File.Exists(file))
                await context.Response.SendFileAsync(file);
            else
                context.Response.StatusCode = 404;
            string line = $"{request.Method} {host}{path} {context.Response.StatusCode}";
            lock (gate) File.AppendAllText(log, line + "\n");
            Console.WriteLine(line);
        });
        app.Start();
        return app;
    }

    /// <summary>dotnet run --project stubs/WebServer [url] [store folder]</summary>
    public static void Main(string[] args)
    {
        string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8123";
        string store = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "game-web-server");
        var app = Start(url, Path.Combine(AppContext.BaseDirectory, "data"), store);
        Console.WriteLine($"Game web server on {url}, requests and forms in {store}");
        app.WaitForShutdown();
    }
}
