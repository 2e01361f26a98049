/*
 * Declares the room operations: creating a room, joining one, listing rooms, and creating or
 * joining in one step. Each operation has a blocking form that returns its result, a form taking
 * success and error callbacks, and a shorter overload that passes null as the error callback. The
 * class also holds a development server endpoint, a filter for game server endpoints, and a flag
 * for secure connections.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient {
    public abstract class Multiplayer {
        public abstract string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData);
        public abstract void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<String> successCallback, Callback<PlayerIOError> errorCallback);
        /// <summary>
        /// Forwards with a null error callback, leaving how a failure is reported to the
        /// implementing class.
        /// </summary>
        public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<String> successCallback) {
            CreateRoom(roomId, roomType, visible, roomData, successCallback, null);
        }
        
        public abstract Connection JoinRoom(string roomId, Dictionary<string, string> joinData);
        public abstract void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);
        public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback) {
            JoinRoom(roomId, joinData, successCallback, null);
        }

        /// <summary>
        /// resultLimit and resultOffset go to the implementation unchanged; nothing here checks
        /// their range.
        /// </summary>
        public abstract RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset);
        public abstract void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback);
        public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback) {
            ListRooms(roomType, searchCriteria, resultLimit, resultOffset, successCallback, null);
        }
        
        public abstract Connection CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData);
        public abstract void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);
        public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback) {
            CreateJoinRoom(roomId, roomType, visible, roomData, joinData, successCallback, null);
        }

        /// <summary>
        /// Alias only: reads and writes go straight to DevelopmentServer, so both names always hold
        /// the same endpoint.
        /// </summary>
        [Obsolete("Please use DevelopmentServer property instead")]
        public ServerEndpoint DevServer {
            get { return DevelopmentServer; }
            set { DevelopmentServer = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until something sets it.
        /// </summary>
        public ServerEndpoint DevelopmentServer { get; set; }

        public GameServerEndpointFilterDelegate GameServerEndpointFilter { get; set; }

        public bool UseSecureConnections {
            get;
            set;
        }
    }
}
