// Stand-in for the game backend: its room server, built on the library's own listener and
// ProtocolConnection (binary, websocket and HTTP clients alike). It lets in a player whose join key
// the API issued, answers playerio.joinresult, sends each room message to the players in that
// room, and reports a player leaving to the API (op 40), as a room server does.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private RoomServer roomServer;

        /// <summary>
        /// Where the room server listens, on this machine.
        /// </summary>
        public ServerEndpoint RoomServerEndpoint;

        private void startRoomServer(int port)
        {
            roomServer = new RoomServer { StandIn = this };
            roomServer.AddListener(new IPEndPoint(IPAddress.Loopback, port));
            RoomServerEndpoint = new ServerEndpoint(IPAddress.Loopback.ToString(), roomServer.LocalEndPoints.First().Port);
        }

        private class RoomServer : PlayerIOConnectionListener
        {
            public StandIn StandIn;

            public override void GotSocket(Socket socket, IPEndPoint remoteEndPoint)
            {
                new RoomPlayer { StandIn = StandIn }.Setup(socket, remoteEndPoint, null, 0, 0, false);
            }
        }

        private class RoomPlayer : ProtocolConnection
        {
            public StandIn StandIn;
            public Room Room;

            public override void GotMessage(Message message)
            {
                if (Room != null) StandIn.sendToRoom(Room, message);
                else if (message.Type == "join") StandIn.join(this, message.GetString(0));
            }

            public override void Disconnected(SocketError error, string message)
            {
                if (Room != null) StandIn.leave(this);
            }

            public override HTTPReply GetHttpReply(HTTPRequest request)
            {
                return new HTTPReply { Content = Encoding.UTF8.GetBytes(StandIn.roomPage()) };
            }
        }

        private void join(RoomPlayer player, string joinKey)
        {
            lock (state) {
                Room room;
                if (!joinKeys.TryGetValue(joinKey, out room)) {
                    player.Send(Message.Create("playerio.joinresult", false, GeneralError, "Unknown join key"));
                    player.Disconnect();
                    return;
                }
                joinKeys.Remove(joinKey);
                player.Room = room;
                room.Players.Add(player);
                room.OnlineUsers = room.Players.Count;
                player.Send(Message.Create("playerio.joinresult", true));
            }
        }

        /// <summary>
        /// The room server's page: one line for each room with players, its id and its player count.
        /// </summary>
        private string roomPage()
        {
            lock (state) return string.Concat(rooms.Values.Where(room => room.Players.Count > 0).Select(room => room.Id + " " + room.Players.Count + "\n"));
        }

        private void sendToRoom(Room room, Message message)
        {
            lock (state) {
                foreach (RoomPlayer player in room.Players) player.Send(message);
            }
        }

        private void leave(RoomPlayer player)
        {
            int playerCount;
            lock (state) {
                player.Room.Players.Remove(player);
                playerCount = player.Room.Players.Count;
            }
            new BackendChannel.HttpChannel(ApiEndpoint, new Dictionary<string, string>()).UserLeftRoom(player.Room.Id, playerCount, playerCount == 0);
        }
    }
}
