// Stand-in for the game backend: starts it on this machine until the process is stopped.
using System;
using System.Threading;

namespace PlayerIOStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int apiPort = args.Length > 0 ? int.Parse(args[0]) : 8080;
            using (StandIn standIn = new StandIn(apiPort))
            {
                Console.WriteLine("Stand-in API at " + standIn.ApiEndpoint);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
