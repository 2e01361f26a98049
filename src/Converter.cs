/*
 * Maps between the client's public types and the backend message types: dictionaries to key-value
 * pair lists and back, room lists to RoomInfo arrays, and endpoints to ServerEndpoint. Each method
 * builds a new collection or object instead of returning its input.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    /// <summary>
    /// Turns the public types into the message types and back.
    /// </summary>
    internal static class Converter {
        public static List<BackendChannel.ClientInfoKVPair> Convert(Dictionary<string, string> values) {
            // A null dictionary gives null, not an empty list.
            if (values == null) return null;
            List<BackendChannel.ClientInfoKVPair> pairs = new List<BackendChannel.ClientInfoKVPair>();
            foreach (KeyValuePair<string, string> value in values) {
                pairs.Add(new BackendChannel.ClientInfoKVPair { Key = value.Key, Value = value.Value });
            }
            return pairs;
        }

        public static Dictionary<string, string> Convert(List<BackendChannel.ClientInfoKVPair> pairs) {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // In this direction, null pairs give an empty dictionary rather than null.
            if (pairs != null) {
                foreach (BackendChannel.ClientInfoKVPair pair in pairs) {
                    // Indexer assignment lets a repeated key overwrite, so the last pair with that
                    // key wins.
                    values[pair.Key] = pair.Value;
                }
            }
            return values;
        }

        public static RoomInfo[] Convert(List<Channel.RoomInfo> rooms) {
            if (rooms == null) return null;
            RoomInfo[] result = new RoomInfo[rooms.Count];
            for (int i = 0; i < rooms.Count; i++) {
                // RoomData goes through the pair-list overload, so a room without data gets an
                // empty dictionary.
                result[i] = new RoomInfo { Id = rooms[i].Id, RoomType = rooms[i].RoomType, OnlineUsers = rooms[i].OnlineUsers, RoomData = Convert(rooms[i].RoomData) };
            }
            return result;
        }

        public static ServerEndpoint Convert(RPC.Endpoint endpoint) {
            return new ServerEndpoint(endpoint.Address, endpoint.Port);
        }
    }
}
