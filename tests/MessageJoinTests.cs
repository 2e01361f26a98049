/*
 * Round-trips one request and one reply of each message container through ProtoSerializer. Each is
 * filled by reflection with distinct non-default values, read back through the generic
 * Deserialize, and compared property by property. A path string names any field that comes back
 * different.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PlayerIOClient.Internal;
using Xunit;

/// <summary>
/// One request and one reply of each container, every field filled, through ProtoSerializer and
/// back: a join that lost or misnumbered a field comes back different.
/// </summary>
public class MessageJoinTests {
    public static IEnumerable<object[]> MessageTypes() {
        Type[] types = {
            typeof(BackendChannel.LoadIndexRangePartsInputs), typeof(BackendChannel.GameRequestsRefreshOutput),
            typeof(BackendChannel.PublicKeyMessage), typeof(BackendChannel.UserInfoMessage), typeof(BackendChannel.CodeMessage),
            typeof(PlayerIOChannel.AuthenticateArgs), typeof(PlayerIOChannel.AuthenticateOutput),
            typeof(BackendChannel.NotificationsToggleEndpointsInput), typeof(PlayerIOChannel.LoadObjectsArgs),
            typeof(Messages.LockObjectSetPartsInputs), typeof(Messages.LoadObjectSetPartsOutputs),
            typeof(BackendChannel.AddToStoreMessage), typeof(PlayerIO.AddToStoreOutput),
            typeof(TestClient.LoginRequest), typeof(TestClient.RegisterResponse),
            typeof(Protocol.UserRegisterInput), typeof(Protocol.OneScoreRefreshOutput),
            typeof(RPC.CallRoomFunctionMessage), typeof(RPC.CreateJoinRoomOutputMessage),
            typeof(Serializer.FacebookOAuthConnectArgs), typeof(Serializer.CaptchaOutput),
            typeof(BackendChannel.SendEventRequest), typeof(PlayerIOServer.LeaderboardGetByUsersResponse),
            typeof(ControlChannel.ServerStatus), typeof(BackendChannel.JoinClusterOutput),
            typeof(Channel.GetRoomsArgs), typeof(Channel.GetRoomsOutput),
        };
        // Each type becomes one theory case, so a failure names the type that broke.
        foreach (Type type in types) yield return new object[] { type };
    }

    [Theory]
    [MemberData(nameof(MessageTypes))]
    public void EveryFieldSurvivesTheWire(Type type) {
        object message = Fill(type, 0);
        var stream = new MemoryStream();
        ProtoSerializer.Serialize(stream, (IProtoMessage)message);
        stream.Position = 0;
        // Deserialize is generic, so it is reached by reflection and closed over the runtime type.
        // The rewind just above is needed, or it would read from the end of the stream.
        object read = typeof(ProtoSerializer).GetMethod("Deserialize").MakeGenericMethod(type).Invoke(null, new object[] { stream });

        AssertSame(message, read, type.Name);
    }

    /// <summary>
    /// One counter is shared by every Fill call and bumped even for containers, so no two fields in
    /// a message get the same value and swapped field numbers show up.
    /// </summary>
    static int counter;

    static object Fill(Type type, int depth) {
        counter++;
        if (type == typeof(string)) return "s" + counter;
        if (type == typeof(int)) return counter;
        if (type == typeof(uint)) return (uint)counter;
        // Shifting by 40 puts the value past 32 bits, e.g. counter 3 gives 3298534883328, so any
        // narrowing would show.
        if (type == typeof(long)) return (long)counter << 40;
        if (type == typeof(bool)) return true;
        // The fractional parts make a value that lost its fraction, or was read as the wrong type,
        // compare unequal.
        if (type == typeof(float)) return counter + 0.5f;
        if (type == typeof(double)) return counter + 0.25;
        if (type == typeof(byte[])) return new byte[] { 1, (byte)counter };
        // Enums get 1 and bools get true, not their defaults, so a field dropped on the wire
        // cannot pass by reading back as its default.
        if (type.IsEnum) return Enum.ToObject(type, 1);
        // Scalars are returned before this cap, but deeper messages and lists become null, which
        // stops self-referencing types from recursing forever. Lists keep their depth and only
        // nested messages add one.
        if (depth >= 3) return null;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
            var list = (IList)Activator.CreateInstance(type);
            list.Add(Fill(type.GetGenericArguments()[0], depth));
            return list;
        }
        object message = Activator.CreateInstance(type);
        foreach (PropertyInfo property in Properties(type)) {
            property.SetValue(message, Fill(property.PropertyType, depth + 1));
        }
        return message;
    }

    static IEnumerable<PropertyInfo> Properties(Type type) {
        foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
            // Only properties that can be both read and written are filled and compared, so
            // get-only helpers are skipped on both sides.
            if (property.CanRead && property.CanWrite) yield return property;
        }
    }

    static void AssertSame(object expected, object actual, string path) {
        // Leaves are compared by value, with byte arrays compared element by element, since two
        // separate arrays are never Equal.
        if (expected == null || expected is string || expected.GetType().IsValueType || expected is byte[]) {
            Assert.True(Equals(expected, actual) || (expected is byte[] a && actual is byte[] b && ((IStructuralEquatable)a).Equals(b, StructuralComparisons.StructuralEqualityComparer)), path + ": " + expected + " != " + actual);
            return;
        }
        Assert.True(actual != null, path + " is missing");
        if (expected is IList list) {
            var other = (IList)actual;
            Assert.True(list.Count == other.Count, path + ": count");
            for (int i = 0; i < list.Count; i++) AssertSame(list[i], other[i], path + "[" + i + "]");
            return;
        }
        // Recursion extends the path, e.g. "AddToStoreMessage.Items[0].ItemKey", so the failing
        // field is named.
        foreach (PropertyInfo property in Properties(expected.GetType())) {
            AssertSame(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
        }
    }
}
