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
using static PlayerIOClient.Internal.BackendChannel;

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
            on<DevServerLoginArgs, DevServerLoginOutput>(524, (me, r) => {
                User user = findUser(r.Username);
                if (user == null || user.Password != r.Password) throw new StandInError(GeneralError, "Wrong development-server login");
                return new DevServerLoginOutput { ClusterAccessKey = clusterAccessKey, Username = user.Username };
            });
            // 504 JoinCluster
            on<JoinClusterArgs, JoinClusterOutput>(504, (me, r) => {
                checkClusterAccessKey(r.ClusterAccessKey);
                string serverId = Guid.NewGuid().ToString("N");
                clusterServers.Add(serverId);
                machinePorts[r.MachineId ?? ""] = r.Ports ?? new List<int>();
                return new JoinClusterOutput { InstanceId = serverId, APIEndpoints = new List<string> { ApiEndpoint } };
            });
            // 510 ServerHeartbeat
            on<ControlChannel.ServerStatus, ServerHeartbeatOutput>(510, (me, r) => {
                if (r.ServerId == null || !clusterServers.Contains(r.ServerId)) throw new StandInError(GeneralError, "Unknown server: " + r.ServerId);
                return new ServerHeartbeatOutput { APIEndpoints = new List<string> { ApiEndpoint } };
            });
            // 513 GetGameAssemblyUrl
            on<GetGameAssemblyUrlArgs, GetGameAssemblyUrlOutput>(513, (me, r) => {
                checkClusterAccessKey(r.ClusterAccessKey);
                return new GetGameAssemblyUrlOutput { FileUrls = new List<string> { ApiEndpoint + "/gamecode/" + r.GameCodeId } };
            });
            // 533 WebserviceOnlineTest
            on<WebserviceOnlineTestArgs, WebserviceOnlineTestOutput>(533, (me, r) => new WebserviceOnlineTestOutput { Message = "Online, " + clusterServers.Count + " servers joined" });
            // 540 GetServerInfo
            on<GetServerInfoArgs, GetServerInfoOutput>(540, (me, r) => {
                List<int> ports;
                if (r.MachineId == null || !machinePorts.TryGetValue(r.MachineId, out ports)) throw new StandInError(GeneralError, "Unknown machine: " + r.MachineId);
                return new GetServerInfoOutput { ListenPorts = ports };
            });
        }

        private void checkClusterAccessKey(string key)
        {
            if (key != clusterAccessKey) throw new StandInError(GeneralError, "Wrong cluster access key");
        }
    }
}
