using System;
using PlayerIOClient;
using PlayerIOClient.Internal;

// Logs in as a game would, against the stand-in backend that `dotnet run --project stubs` starts.
class Program {
    static void Main(string[] args) {
        PlayerIO.ApiEndpoint = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/api";
        string name = "player" + Environment.ProcessId;

        PlayerIO.QuickConnect.SimpleRegister("example-game", name, "secret", null, null, null, null, null, null);
        Client client = PlayerIO.QuickConnect.SimpleConnect("example-game", name, "secret", null);
        Console.WriteLine("Logged in as " + client.ConnectUserId);
    }
}
