// Stands in for the Gitea server, only for GTGitWorker's calls: starts GiteaStandIn from the command line.
//   dotnet Gitea.dll [port] [dataDir]
// or the environment variables GITEA_STANDIN_PORT and GITEA_STANDIN_DATA; defaults 3000 (Gitea's port)
// and ./gitea-data. It listens on 127.0.0.1 until Ctrl+C or SIGTERM.
namespace Gitea;

internal static class Program {
    private static void Main(string[] args) {
        var port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GITEA_STANDIN_PORT") ?? "3000");
        var dataDir = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GITEA_STANDIN_DATA") ?? "gitea-data";
        using var stop = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => {
            e.Cancel = true;
            stop.Set();
        };
        AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();

        using var server = new GiteaStandIn(port, dataDir);
        server.Start();
        Console.WriteLine($"Gitea stand-in listening on {server.BaseUrl}/, repositories in {server.DataDir}");
        stop.Wait();
    }
}
