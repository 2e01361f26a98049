// Stand-in for the game backend: the server-cluster and development-server calls. All state is
// kept in memory. Set up plainly in this stand-in:
// - the cluster's access key is made when the stand-in starts;
// - a development-server login is a simple user's username and password (stubs/Accounts.cs), and
//   it is answered with the cluster's access key;
// - a server that joins the cluster gets a new server id; the ports it joined with are kept by its
//   machine id; a game's code is found at <API endpoint>/gamecode/<game code id>.
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.identifier142;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private readonly string clusterAccessKey = Guid.NewGuid().ToString("N");
        private readonly HashSet<string> clusterServers = new HashSet<string>();
        private readonly Dictionary<string, List<int>> machinePorts = new Dictionary<string, List<int>>();

        private void addCluster()
        {
            // 524 DevServerLogin
            on<identifier808, identifier811>(524, (me, r) => {
                User user = find(r.identifier809);
                if (user == null || user.Password != r.identifier810) throw new StandInError(GeneralError, "Wrong development-server login");
                return new identifier811 { identifier812 = clusterAccessKey, identifier813 = user.Username };
            });
            // 504 JoinCluster
            on<identifier722, identifier737>(504, (me, r) => {
                checkClusterAccessKey(r.identifier723);
                string serverId = Guid.NewGuid().ToString("N");
                clusterServers.Add(serverId);
                machinePorts[r.identifier728 ?? ""] = r.identifier725 ?? new List<int>();
                return new identifier737 { identifier738 = serverId, identifier750 = new List<string> { ApiEndpoint } };
            });
            // 510 ServerHeartbeat
            on<ControlChannel.ServerStatus, identifier797>(510, (me, r) => {
                if (r.ServerId == null || !clusterServers.Contains(r.ServerId)) throw new StandInError(GeneralError, "Unknown server: " + r.ServerId);
                return new identifier797 { identifier799 = new List<string> { ApiEndpoint } };
            });
            // 513 GetGameAssemblyUrl
            on<identifier801, identifier805>(513, (me, r) => {
                checkClusterAccessKey(r.identifier802);
                return new identifier805 { identifier806 = new List<string> { ApiEndpoint + "/gamecode/" + r.identifier803 } };
            });
            // 533 WebserviceOnlineTest
            on<identifier815, identifier816>(533, (me, r) => new identifier816 { identifier817 = "Online, " + clusterServers.Count + " servers joined" });
            // 540 GetServerInfo
            on<identifier819, identifier821>(540, (me, r) => {
                List<int> ports;
                if (r.identifier820 == null || !machinePorts.TryGetValue(r.identifier820, out ports)) throw new StandInError(GeneralError, "Unknown machine: " + r.identifier820);
                return new identifier821 { identifier822 = ports };
            });
        }

        private void checkClusterAccessKey(string key)
        {
            if (key != clusterAccessKey) throw new StandInError(GeneralError, "Wrong cluster access key");
        }
    }
}
