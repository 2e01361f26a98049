// Stand-in for the game backend: the rooms, kept in memory, and the API operations on them. A join
// hands out a join key and the stand-in's room server (RoomServer.cs) as the place to use it; the
// room server reports players leaving (op 40) and changed room data (op 53) back through the API.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private class Room
        {
            public string Id, RoomType;
            public bool Visible, IsDevRoom;
            public Dictionary<string, string> RoomData;
            public int OnlineUsers;
            // The players the room server has let in.
            public readonly List<RoomPlayer> Players = new List<RoomPlayer>();
        }

        // Rooms by id; the id is also the extended room id the room server reports under.
        private readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
        // Each join key lets one player into its room, once.
        private readonly Dictionary<string, Room> joinKeys = new Dictionary<string, Room>();

        partial void addRooms(int roomPort)
        {
            startRoomServer(roomPort);
            on<RPC.CallRoomFunctionMessage, RPC.CallRoomFunctionOutputMessage>(21, (me, r) => {
                require(me);
                return new RPC.CallRoomFunctionOutputMessage { RoomId = createRoom(r.RoomId, r.RoomType, r.Visible, r.RoomData, r.IsDevRoom).Id };
            });
            on<RPC.GetRoomJoinDataMessage, RPC.GetRoomJoinDataOutputMessage>(24, (me, r) => {
                require(me);
                return new RPC.GetRoomJoinDataOutputMessage { JoinKey = issueJoinKey(roomOf(r.RoomId)), Endpoints = roomServerEndpoints() };
            });
            on<RPC.CreateJoinRoomMessage, RPC.CreateJoinRoomOutputMessage>(27, (me, r) => {
                require(me);
                Room room = r.RoomId != null && rooms.ContainsKey(r.RoomId) ? rooms[r.RoomId] : createRoom(r.RoomId, r.RoomType, r.Visible, r.RoomData, r.IsDevRoom);
                return new RPC.CreateJoinRoomOutputMessage { RoomId = room.Id, JoinKey = issueJoinKey(room), Endpoints = roomServerEndpoints() };
            });
            on<Channel.GetRoomsArgs, Channel.GetRoomsOutput>(30, (me, r) => {
                require(me);
                Dictionary<string, string> criteria = Converter.Convert(r.SearchCriteria);
                IEnumerable<Room> found = rooms.Values.Where(room => room.Visible && room.RoomType == r.RoomType && room.IsDevRoom == r.OnlyDevRooms
                    && criteria.All(c => room.RoomData.ContainsKey(c.Key) && room.RoomData[c.Key] == c.Value)).Skip(r.ResultOffset);
                // A limit of 0 is not sent, and means no limit.
                if (r.ResultLimit > 0) found = found.Take(r.ResultLimit);
                return new Channel.GetRoomsOutput { rooms_ = found.Select(room => new Channel.RoomInfo { Id = room.Id, RoomType = room.RoomType, OnlineUsers = room.OnlineUsers, RoomData = Converter.Convert(room.RoomData) }).ToList() };
            });
            on<Channel.joinRoomArgs, Channel.joinRoomOutput>(40, (me, r) => {
                Room room = roomOf(r.extendedRoomId);
                room.OnlineUsers = r.newPlayerCount;
                if (r.closed) rooms.Remove(room.Id);
                return new Channel.joinRoomOutput();
            });
            on<Channel.updateRoomArgs, Channel.updateRoomOutput>(53, (me, r) => {
                Room room = roomOf(r.ExtendedRoomId);
                // Visible 0 is not sent and leaves the room as it is; 1 shows it, another value hides it.
                if (r.Visible != 0) room.Visible = r.Visible == 1;
                if (r.RoomData != null) room.RoomData = Converter.Convert(r.RoomData);
                return new Channel.updateRoomOutput();
            });
        }

        private Room createRoom(string roomId, string roomType, bool visible, List<BackendChannel.ClientInfoKVPair> roomData, bool isDevRoom)
        {
            roomId = roomId ?? Guid.NewGuid().ToString("N");
            if (rooms.ContainsKey(roomId)) throw new StandInError(GeneralError, "The room already exists: " + roomId);
            Room room = new Room { Id = roomId, RoomType = roomType, Visible = visible, RoomData = Converter.Convert(roomData), IsDevRoom = isDevRoom };
            rooms[roomId] = room;
            return room;
        }

        private Room roomOf(string roomId)
        {
            Room room;
            if (roomId == null || !rooms.TryGetValue(roomId, out room)) throw new StandInError(GeneralError, "Unknown room: " + roomId);
            return room;
        }

        private string issueJoinKey(Room room)
        {
            string joinKey = Guid.NewGuid().ToString("N");
            joinKeys[joinKey] = room;
            return joinKey;
        }

        private List<RPC.Endpoint> roomServerEndpoints()
        {
            return new List<RPC.Endpoint> { new RPC.Endpoint { Address = RoomServerEndpoint.Address, Port = RoomServerEndpoint.Port } };
        }
    }
}
