using System;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;

// Logs in as a game would, against the stand-in backend that `dotnet run --project stubs` starts,
// then create-joins a room, sends a message and prints what the room sends back.
class Program {
    static void Main(string[] args) {
        PlayerIO.ApiEndpoint = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/api";
        string name = "player" + Environment.ProcessId;

        PlayerIO.QuickConnect.SimpleRegister("example-game", name, "secret", null, null, null, null, null, null);
        Client client = PlayerIO.QuickConnect.SimpleConnect("example-game", name, "secret", null);
        Console.WriteLine("Logged in as " + client.ConnectUserId);

        Connection connection = client.Multiplayer.CreateJoinRoom("example-room", "chat", true, null, null);
        ManualResetEvent answered = new ManualResetEvent(false);
        connection.OnMessage += (sender, m) => {
            Console.WriteLine("Room sent: " + m.Type + " \"" + m.GetString(0) + "\" " + m.GetInt(1));
            answered.Set();
        };
        connection.Send("chat", "Hello from " + name, 42);
        answered.WaitOne(5000);
        connection.Disconnect();
    }
}
