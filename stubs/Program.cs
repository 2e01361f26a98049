// Stand-in for the game backend: starts it on this machine until the process is stopped.
using System;
using System.Threading;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int apiPort = args.Length > 0 ? int.Parse(args[0]) : 8080;
            int roomPort = args.Length > 1 ? int.Parse(args[1]) : 8184;
            using (StandIn standIn = new StandIn(apiPort, roomPort))
            {
                // The room server's socket layer reports its own errors through this API.
                PlayerIO.ApiEndpoint = standIn.ApiEndpoint;
                Console.WriteLine("Stand-in API at " + standIn.ApiEndpoint);
                Console.WriteLine("Stand-in room server at " + standIn.RoomServerEndpoint.Address + ":" + standIn.RoomServerEndpoint.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
