/*
 * Defines the messages and callers for two social backend calls and the HTTP channel that carries
 * them. Method 601 refreshes the caller's own profile, friends and blocked list, and method 604
 * loads profiles for given user ids. A caller builds an args message and hands it to Channel.Call.
 * HttpChannel then POSTs the serialized args and reads a response header that may replace the
 * stored player token. After that it either decodes the output message or builds an error from the
 * rest of the body. All requests from one channel share its header dictionary, and the debug
 * counters are static and shared across every channel.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
	public abstract partial class BackendChannel
	{
		public partial class SocialRefreshArgs : global::PlayerIOClient.Internal.IProtoMessage
		{
			/// <summary>
			/// Reads and discards every field the reader yields, since this request carries no
			/// fields; extra data from the other side is tolerated rather than rejected.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.ProtoReader reader)
			{
				int fieldNumber;
				global::PlayerIOClient.Internal.WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					reader.Skip(fieldNumber, wireType);
				}
			}
			
			/// <summary>
			/// The result is always zero because no field is ever written; a repeat call with the
			/// same token just returns the same cached zero.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response of method 601: field 1 holds the caller's own profile, field 2 repeats once per
		/// friend profile, and field 3 repeats once per blocked id string.
		/// </summary>
		public class SocialRefreshOutput : global::PlayerIOClient.Internal.IProtoMessage
		{
			private global::PlayerIOClient.Internal.BackendChannel.SocialProfile myProfile;
			public global::PlayerIOClient.Internal.BackendChannel.SocialProfile MyProfile {
				get {
					return myProfile;
				}
				set {
					myProfile = value;
				}
			}
			
			private global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile> friends;
			public global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile> Friends {
				get {
					return friends;
				}
				set {
					friends = value;
				}
			}
			
			private global::System.Collections.Generic.List<string> blocked;
			public global::System.Collections.Generic.List<string> Blocked {
				get {
					return blocked;
				}
				set {
					blocked = value;
				}
			}
			
			/// <summary>
			/// Writes fields in number order and skips null list entries, so a Friends list of [a,
			/// null, b] gives two field-2 records. The conditions here must stay identical to
			/// CalculateSize, or the length prefix written for this message will not match its
			/// bytes.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.ProtoWriter writer, object sizeCacheId)
			{
				if (MyProfile != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(MyProfile, sizeCacheId);
				}
				if (Friends != null && Friends.Count > 0) {
					foreach (global::PlayerIOClient.Internal.BackendChannel.SocialProfile field in Friends) {
						if (field != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(field, sizeCacheId);
						}
					}
				}
				if (Blocked != null && Blocked.Count > 0) {
					foreach (string field in Blocked) {
						if (field != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteString(field);
						}
					}
				}
			}
			
			/// <summary>
			/// Repeated fields are appended one record at a time, and each list is created when its
			/// field is first seen, so a list left null means that field never appeared. A known
			/// field with the wrong wire type throws InvalidWireType, and unknown field numbers are
			/// skipped.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.ProtoReader reader)
			{
				int fieldNumber;
				global::PlayerIOClient.Internal.WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								MyProfile = reader.ReadMessage<global::PlayerIOClient.Internal.BackendChannel.SocialProfile>(new global::PlayerIOClient.Internal.BackendChannel.SocialProfile());
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(1, "MyProfile");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								if (Friends == null) {
									Friends = new global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile>();
								}
								Friends.Add(reader.ReadMessage<global::PlayerIOClient.Internal.BackendChannel.SocialProfile>(new global::PlayerIOClient.Internal.BackendChannel.SocialProfile()));
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(2, "Friends");
							}
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								if (Blocked == null) {
									Blocked = new global::System.Collections.Generic.List<string>();
								}
								Blocked.Add(reader.ReadString());
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(3, "Blocked");
							}
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Size cache keyed by the reference identity of the token passed to CalculateSize.
			/// Nested profiles are measured with the same token, so one serialization pass computes
			/// each message's size once.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			
			/// <summary>
			/// Adds tag size plus content size for each field Serialize would write. For example,
			/// one profile and two blocked ids give GetTagSize(1) plus the profile size, then
			/// GetTagSize(3) plus the string size twice.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (MyProfile != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(1) + global::PlayerIOClient.Internal.ProtoSize.GetMessageSize(MyProfile, sizeCacheId);
				}
				if (Friends != null && Friends.Count > 0) {
					foreach (global::PlayerIOClient.Internal.BackendChannel.SocialProfile field in Friends) {
						if (field != null) {
							size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(2) + global::PlayerIOClient.Internal.ProtoSize.GetMessageSize(field, sizeCacheId);
						}
					}
				}
				if (Blocked != null && Blocked.Count > 0) {
					foreach (string field in Blocked) {
						if (field != null) {
							size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(3) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(field);
						}
					}
				}
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Profile record with six fields. Strings are written only when non-null, so an empty
		/// string is still written. LastOnline is written only when non-zero, so a zero value reads
		/// back as the default.
		/// </summary>
		public class SocialProfile : global::PlayerIOClient.Internal.IProtoMessage
		{
			private string userId;
			public string UserId {
				get {
					return userId;
				}
				set {
					userId = value;
				}
			}
			
			private string displayName;
			public string DisplayName {
				get {
					return displayName;
				}
				set {
					displayName = value;
				}
			}
			
			private string avatarUrl;
			public string AvatarUrl {
				get {
					return avatarUrl;
				}
				set {
					avatarUrl = value;
				}
			}
			
			private long lastOnline;
			public long LastOnline {
				get {
					return lastOnline;
				}
				set {
					lastOnline = value;
				}
			}
			
			private string countryCode;
			public string CountryCode {
				get {
					return countryCode;
				}
				set {
					countryCode = value;
				}
			}
			
			private string userToken;
			public string UserToken {
				get {
					return userToken;
				}
				set {
					userToken = value;
				}
			}
			
			public void Serialize(global::PlayerIOClient.Internal.ProtoWriter writer, object sizeCacheId)
			{
				if (UserId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (DisplayName != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(DisplayName);
				}
				if (AvatarUrl != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(AvatarUrl);
				}
				// LastOnline goes out as a varint, which is why Deserialize accepts field 4 only
				// with the Varint wire type.
				if (LastOnline != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt64(LastOnline);
				}
				if (CountryCode != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(CountryCode);
				}
				if (UserToken != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(UserToken);
				}
			}
			
			/// <summary>
			/// A later record for the same field number overwrites an earlier one, because each
			/// case assigns rather than appends.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.ProtoReader reader)
			{
				int fieldNumber;
				global::PlayerIOClient.Internal.WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								UserId = reader.ReadString();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(1, "UserId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								DisplayName = reader.ReadString();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(2, "DisplayName");
							}
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								AvatarUrl = reader.ReadString();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(3, "AvatarUrl");
							}
							break;
						case 4:
							if (wireType == WireType.Varint) {
								LastOnline = reader.ReadInt64();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(4, "LastOnline");
							}
							break;
						case 5:
							if (wireType == WireType.LengthDelimited) {
								CountryCode = reader.ReadString();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(5, "CountryCode");
							}
							break;
						case 6:
							if (wireType == WireType.LengthDelimited) {
								UserToken = reader.ReadString();
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(6, "UserToken");
							}
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			
			private object cachedSizeId;
			private int cachedSize;
			
			/// <summary>
			/// Mirrors Serialize field for field; LastOnline is measured with GetInt64Size because
			/// it is a varint, not length-delimited.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (UserId != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(1) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(UserId);
				}
				if (DisplayName != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(2) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(DisplayName);
				}
				if (AvatarUrl != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(3) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(AvatarUrl);
				}
				if (LastOnline != 0) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(4) + global::PlayerIOClient.Internal.ProtoSize.GetInt64Size(LastOnline);
				}
				if (CountryCode != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(5) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(CountryCode);
				}
				if (UserToken != null) {
					size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(6) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(UserToken);
				}
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Wraps backend method 601: sends empty args and turns the decoded output into T through
		/// the subclass's Convert.
		/// </summary>
		public abstract class SocialRefreshCaller<T>
		{
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			public abstract T Convert(global::PlayerIOClient.Internal.BackendChannel.SocialRefreshOutput output);

			/// <summary>
			/// Blocking form: Channel.Call either returns the decoded output or throws, and Convert
			/// runs only when it returns.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<global::PlayerIOClient.Internal.BackendChannel.SocialRefreshArgs, global::PlayerIOClient.Internal.BackendChannel.SocialRefreshOutput, PlayerIOError>(601, new global::PlayerIOClient.Internal.BackendChannel.SocialRefreshArgs()));
			}

			/// <summary>
			/// Set by the first CallAsync and not reset anywhere here, so each instance starts one
			/// asynchronous call; a second attempt throws.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				// The private success method is passed instead of onSuccess so that Convert runs
				// before the user callback. onError goes straight through and receives the
				// channel's error unchanged.
				Channel.Call<global::PlayerIOClient.Internal.BackendChannel.SocialRefreshArgs, global::PlayerIOClient.Internal.BackendChannel.SocialRefreshOutput, PlayerIOError>(601, new global::PlayerIOClient.Internal.BackendChannel.SocialRefreshArgs(), success, onError);
			}
			/// <summary>
			/// Runs on whatever thread the channel completes on; Convert runs even when onSuccess
			/// is null.
			/// </summary>
			private void success(global::PlayerIOClient.Internal.BackendChannel.SocialRefreshOutput output)
			{
				T returnValue = Convert(output);
				if (onSuccess != null) onSuccess(returnValue);
			}
		}
		/// <summary>
		/// Request for method 604: field 1 repeats once per user id, and null ids are dropped on
		/// write.
		/// </summary>
		public class SocialLoadProfilesArgs : global::PlayerIOClient.Internal.IProtoMessage
		{
			private global::System.Collections.Generic.List<string> userIds;
			public global::System.Collections.Generic.List<string> UserIds {
				get {
					return userIds;
				}
				set {
					userIds = value;
				}
			}
			
			public void Serialize(global::PlayerIOClient.Internal.ProtoWriter writer, object sizeCacheId)
			{
				if (UserIds != null && UserIds.Count > 0) {
					foreach (string field in UserIds) {
						if (field != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(field);
						}
					}
				}
			}
			
			public void Deserialize(global::PlayerIOClient.Internal.ProtoReader reader)
			{
				int fieldNumber;
				global::PlayerIOClient.Internal.WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								if (UserIds == null) {
									UserIds = new global::System.Collections.Generic.List<string>();
								}
								UserIds.Add(reader.ReadString());
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(1, "UserIds");
							}
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			
			private object cachedSizeId;
			private int cachedSize;
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (UserIds != null && UserIds.Count > 0) {
					foreach (string field in UserIds) {
						if (field != null) {
							size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(1) + global::PlayerIOClient.Internal.ProtoSize.GetStringSize(field);
						}
					}
				}
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response for method 604: one field-1 record per returned profile, kept in the order
		/// received.
		/// </summary>
		public class SocialLoadProfilesOutput : global::PlayerIOClient.Internal.IProtoMessage
		{
			private global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile> profiles;
			public global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile> Profiles {
				get {
					return profiles;
				}
				set {
					profiles = value;
				}
			}
			
			public void Serialize(global::PlayerIOClient.Internal.ProtoWriter writer, object sizeCacheId)
			{
				if (Profiles != null && Profiles.Count > 0) {
					foreach (global::PlayerIOClient.Internal.BackendChannel.SocialProfile field in Profiles) {
						if (field != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(field, sizeCacheId);
						}
					}
				}
			}
			
			public void Deserialize(global::PlayerIOClient.Internal.ProtoReader reader)
			{
				int fieldNumber;
				global::PlayerIOClient.Internal.WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								if (Profiles == null) {
									Profiles = new global::System.Collections.Generic.List<global::PlayerIOClient.Internal.BackendChannel.SocialProfile>();
								}
								Profiles.Add(reader.ReadMessage<global::PlayerIOClient.Internal.BackendChannel.SocialProfile>(new global::PlayerIOClient.Internal.BackendChannel.SocialProfile()));
							} else {
								throw new global::PlayerIOClient.Internal.ProtobufException.InvalidWireType(1, "Profiles");
							}
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			
			private object cachedSizeId;
			private int cachedSize;
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (Profiles != null && Profiles.Count > 0) {
					foreach (global::PlayerIOClient.Internal.BackendChannel.SocialProfile field in Profiles) {
						if (field != null) {
							size += global::PlayerIOClient.Internal.ProtoSize.GetTagSize(1) + global::PlayerIOClient.Internal.ProtoSize.GetMessageSize(field, sizeCacheId);
						}
					}
				}
				
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Wraps method 604. UserIds is placed into the args object by reference, so changing the
		/// list before the request is serialized changes what is sent.
		/// </summary>
		public abstract class SocialLoadProfilesCaller<T>
		{
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			public List<string> UserIds;

			public abstract T Convert(global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesOutput output);

			public T Call()
			{
				return Convert(Channel.Call<global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesArgs, global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesOutput, PlayerIOError>(604, new global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesArgs { UserIds = UserIds}));
			}

			private bool inUse = false;
			private Callback<T> onSuccess;
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesArgs, global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesOutput, PlayerIOError>(604, new global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesArgs { UserIds = UserIds}, success, onError);
			}
			private void success(global::PlayerIOClient.Internal.BackendChannel.SocialLoadProfilesOutput output)
			{
				T returnValue = Convert(output);
				if (onSuccess != null) onSuccess(returnValue);
			}
		}
		
		/// <summary>
		/// HTTP transport: each call is a POST to EndpointUrl/method carrying the serialized args
		/// and the stored headers. Every response begins with a prefix that may carry a new player
		/// token, followed by a success flag and then the body.
		/// </summary>
		public class HttpChannel : global::PlayerIOClient.Internal.BackendChannel
		{
			private void logDebug(string message)
			{
			}
			
			private void logDebug(string message, Exception e)
			{
			}
			
			bool isDebugEnabled;
			
			public HttpChannel(string endpointUrl) : this(endpointUrl, new Dictionary<string, string>()) { }
			
			/// <summary>
			/// The given dictionary is kept by reference, not copied. It is later locked and
			/// written to whenever a response brings a new token.
			/// </summary>
			public HttpChannel(string endpointUrl, Dictionary<string, string> headers)
			{
				base.EndpointUrl = endpointUrl;
				this.headers = headers;
			}
			
			public override string Token {
				get {
					// This throws if no token has been set yet, or if null was passed as the
					// headers.
					return headers["playertoken"];
				}
				// Replaces the whole header dictionary with a new one holding only the token, so
				// other headers given to the constructor stop being sent. getRequest reads the
				// field afresh for each call.
				set {
					Dictionary<string, string> replacement = new Dictionary<string, string>();
					replacement["playertoken"] = value;
					headers = replacement;
				}
			}
			
			/// <summary>
			/// Per-thread hook: when it is set on a thread before an asynchronous call, that call
			/// takes it over. It then records the base64 request and response bytes plus the
			/// response headers into it.
			/// </summary>
			[ThreadStatic]
			public static StringBuilder DebugLog = null;
			
			private Dictionary<string, string> headers;
			
			/// <summary>
			/// Builds one request per call; for example, method 604 posts to EndpointUrl + "/604".
			/// Setting Proxy to null bypasses any proxy. The timeout is in milliseconds: ten
			/// minutes under a debugger and forty seconds otherwise.
			/// </summary>
			private WebRequest getRequest(int method)
			{
				WebRequest request = WebRequest.Create(EndpointUrl + "/" + method);
				request.Proxy = null;
				request.Timeout = Debugger.IsAttached ? 600000 : 40000;
				request.Method = "POST";
				if (headers != null) {
					// Locked because readHeader writes the token into this same dictionary from
					// response callbacks on other threads.
					lock(headers) foreach (KeyValuePair<string, string> kv in headers) {
						request.Headers[kv.Key] = kv.Value;
					}
				}
				return request;
			}
		
			public override O Call<A, O, E>(int method, A args)
			{
				return Call_<A, O, E>(method, args);
			}
		
			/// <summary>
			/// Blocking path: write args, wait for the response, and let readHeader consume the
			/// token prefix and flag. It then either decodes O or builds E from the rest of the
			/// body through GetError and throws it. Only WebException is caught and turned into a
			/// PlayerIOError; other exceptions reach the caller as they are.
			/// </summary>
			private O Call_<A, O, E>(int method, A args)
				where A : global::PlayerIOClient.Internal.IProtoMessage, new()
				where O : global::PlayerIOClient.Internal.IProtoMessage, new()
				where E : Exception
			{
				int requestId = 0;
				int startTime = Environment.TickCount;
				WebRequest request = getRequest(method);
				try
				{
					if (isDebugEnabled) {
						requestId = Interlocked.Increment(ref debugRequestId);
						logDebug(string.Concat("Getting request stream for request #", requestId, " to method #", method, ", Executing length is: ", Interlocked.Increment(ref executingRequests), ", Waiting to start: ", Interlocked.Increment(ref waitingToStart)));
					}
					using (Stream requestStream = request.GetRequestStream())
						ProtoSerializer.Serialize(requestStream, args);
				
					countBandwidth(request);
				
					if (isDebugEnabled) {
						logDebug(string.Concat("Getting response stream for request #", requestId, " to method #", method, ". Executing length is: ", executingRequests, ", Waiting to start: ", Interlocked.Decrement(ref waitingToStart), ", Elapsed=", elapsed(startTime)));
					}
					WebResponse response = request.GetResponse();
					using (Stream responseStream = response.GetResponseStream())
					{
						if (isDebugEnabled) {
							logDebug(string.Concat("Got http response for request #", requestId, " to method #", method, ". Executing length is: ", Interlocked.Decrement(ref executingRequests), ", Waiting to start: ", waitingToStart, ", Elapsed=", elapsed(startTime)));
						}
						countBandwidth(response);
						// readHeader must run first, because the body is positioned at the message
						// only after the prefix bytes are consumed.
						if (readHeader(responseStream)) return ProtoSerializer.Deserialize<O>(responseStream);
						else throw BackendChannel.GetError<E>(responseStream);
					}
				}
				catch (WebException ex)
				{
					logAndCount(ex, "sync Call", requestId, method , request, startTime);
					throw getPlayerIOException(ex);
				}
			}
			
			/// <summary>
			/// Milliseconds since startTime as text; for example, a start of 1000 and a current
			/// tick of 1250 give "250ms".
			/// </summary>
			private string elapsed(int startTime)
			{
				return (Environment.TickCount - startTime) + "ms";
			}

			/// <summary>
			/// Nonblocking entry: returns at once and reports later through success or error.
			/// </summary>
			public override void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error)
			{
				Call_<A, O, E>(method, args, success, error);
			}
		
			/// <summary>
			/// Chains two callbacks. The request-stream callback writes the args and starts the
			/// response read, and the response callback decodes O for success or E for error. Each
			/// stage has its own catch that hands the failure to handleException, which passes it
			/// to error when one was given.
			/// </summary>
			private void Call_<A, O, E>(int method, A args, Callback<O> success, Callback<E> error)
				where A : global::PlayerIOClient.Internal.IProtoMessage, new()
				where O : global::PlayerIOClient.Internal.IProtoMessage, new()
				where E : Exception
			{
				int startTime = Environment.TickCount;
				int requestId = 0;
				WebRequest request = getRequest(method);
				StringBuilder debug = null;
				// Taking and clearing the thread's DebugLog means only this one call records into
				// it; the args are serialized a second time into memory just for the log.
				if (DebugLog != null) {
					debug = DebugLog;
					DebugLog = null;
					debug.AppendLine("Request:");
					using (MemoryStream ms = new MemoryStream()) {
						ProtoSerializer.Serialize(ms, args);
						debug.AppendLine(Convert.ToBase64String(ms.ToArray()));
					}
				}
				try
				{
					if (isDebugEnabled) {
						requestId = Interlocked.Increment(ref debugRequestId);
						logDebug(string.Concat("Starting HttpRequest #", requestId, " to method #", method, ", Executing length is: ", Interlocked.Increment(ref executingRequests), ", Waiting to start: ", Interlocked.Increment(ref waitingToStart)));
					}
					request.BeginGetRequestStream((res) => {
						try
						{
							if (isDebugEnabled) {
								logDebug(string.Concat("Writing request stream for request #", requestId, " to method #", method, ". Executing length is: ", BackendChannel.HttpChannel.executingRequests, ", Waiting to start: ", Interlocked.Decrement(ref BackendChannel.HttpChannel.waitingToStart), ", Elapsed=", elapsed(startTime)));
							}
							using (Stream requestStream = request.EndGetRequestStream(res))
								ProtoSerializer.Serialize(requestStream, args);
						
							countBandwidth(request);

							request.BeginGetResponse((responseResult) => {
								if (isDebugEnabled) {
									logDebug(string.Concat("Got http response for request #", requestId, " to method #", method, ". Executing length is: ", Interlocked.Decrement(ref BackendChannel.HttpChannel.executingRequests), ", Waiting to start: ", BackendChannel.HttpChannel.waitingToStart, ", Elapsed=", elapsed(startTime)));
								}
								try
								{
									WebResponse response = request.EndGetResponse(responseResult);
									// With a debug log the whole body is buffered first, so
									// readHeader and the decoder read from memory instead of the
									// network.
									using (Stream responseStream = debugGetResponseStream(debug, response))
									{
										countBandwidth(response);
										if (readHeader(responseStream)) {
											// The success callback runs inside this try, so an
											// exception it throws is caught below and also
											// reported through error.
											if (success != null) success(ProtoSerializer.Deserialize<O>(responseStream));
										} else {
											if (error != null) error(BackendChannel.GetError<E>(responseStream));
										}
									}
								}
								catch (Exception e)
								{
									handleException(error, e, "BeginGetResponse callback", requestId, method, request, startTime, false);
								}
							}, null);
						}
						catch (Exception e)
						{
							handleException(error, e, "BeginGetRequestStream callback", requestId, method, request, startTime, false);
						}
					}, null);
				}
				catch (Exception ex)
				{
					// Failures before any callback has started are reported with
					// inClientCallThread true. That queues error on the thread pool, so it never
					// runs inside the caller's own stack.
					handleException(error, ex, "Calling BeginGetRequestStream", requestId, method, request, startTime, true);
				}
			}

			/// <summary>
			/// Logs the exception, converts it to a PlayerIOError and delivers it to error when one
			/// is given. Every caller in this file uses PlayerIOError as E, so the as cast passes
			/// the same object through.
			/// </summary>
			private void handleException<E>(Callback<E> error, Exception e, string funcName, int requestId, int method, WebRequest request, int startTime, bool inClientCallThread)
				where E : Exception
			{
				logAndCount(e, funcName, requestId, method, request, startTime);

				if (error != null) {
					PlayerIOError pioError = getPlayerIOException(e);
					if (inClientCallThread) {
						SafeThreadPool.QueueUserWorkItem((state) => error(pioError as E), null);
					} else {
						error(pioError as E);
					}
				}
			}
		
			private void logAndCount(Exception e, string funcName, int requestId, int method, WebRequest request, int startTime)
			{
				if (isDebugEnabled)
				{
					logDebug(string.Concat("WebRequest exception (", funcName, ") ", e.Message, "  Details: in request #", requestId, " to method #", method, " on server: ", request.RequestUri.Host), e);
				}
			}
		
			/// <summary>
			/// Maps failures to a PlayerIOError. A WebException with a response becomes
			/// NetworkIssue carrying the response body text. One without a response gives a timeout
			/// message or the exception's own message. Any other exception becomes InternalError
			/// with its message.
			/// </summary>
			private PlayerIOError getPlayerIOException(Exception e)
			{
				WebException web = e as WebException;
				if (web != null) {
					string errorMessage = string.Empty;
					try {
						if (web.Response != null) {
							using (Stream stream = web.Response.GetResponseStream())
							using (StreamReader reader = new StreamReader(stream))
								errorMessage = "Error communicating with Player.IO WebService: " + reader.ReadToEnd();
						} else {
							if (web.Status == WebExceptionStatus.Timeout) errorMessage = "The request timed out";
							else errorMessage = e.Message;
						}
					} catch { }
					return new PlayerIOError(ErrorCode.NetworkIssue, errorMessage);
				} else {
					return new PlayerIOError(ErrorCode.InternalError, e.Message);
				}
			}
		
			/// <summary>
			/// When debugging, copies the whole response into memory in 10240-byte chunks. It logs
			/// the copy as base64 and each header line ending in "$", then rewinds the copy to
			/// position 0 so reading starts at the first prefix byte. Without debugging, the live
			/// stream is returned.
			/// </summary>
			private Stream debugGetResponseStream(StringBuilder debug, WebResponse response)
			{
				if (debug != null) {
					MemoryStream mstream = new MemoryStream();
					byte[] buffer = new byte[10240];
					using (Stream stream = response.GetResponseStream()) {
						int count;
						while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
							mstream.Write(buffer, 0, count);
					}
					debug.AppendLine();
					debug.AppendLine("Response:");
					debug.AppendLine(Convert.ToBase64String(mstream.ToArray()));
					foreach (string header in response.Headers) {
						debug.AppendLine(header + ": " + response.Headers[header] + "$");
					}
					mstream.Position = 0;
					return mstream;
				}
				return response.GetResponseStream();
			}
		
			/// <summary>
			/// Response prefix: a first byte of 1 means a token follows, as a two-byte big-endian
			/// length and then that many UTF-8 bytes, and it replaces the stored player token. The
			/// next byte is the success flag. For example, 01 00 03, three token bytes, then 01
			/// stores a three-character token and returns true, while 00 01 skips the token and
			/// returns true.
			/// </summary>
			private bool readHeader(Stream responseStream)
			{
				bool success = responseStream.ReadByte() == 1;
				if (success) {
					ushort count = (ushort)((responseStream.ReadByte() << 8) | responseStream.ReadByte());
					byte[] token = new byte[count];
					// ReadExactly throws if the stream ends before the announced number of token
					// bytes arrives.
					responseStream.ReadExactly(token, 0, token.Length);
					lock (headers) headers["playertoken"] = Encoding.UTF8.GetString(token, 0, token.Length);
				}
				// ReadByte returns -1 at the end of the stream, so a missing flag byte counts as
				// failure and the body is read as an error.
				return responseStream.ReadByte() == 1;
			}
			
			/// <summary>
			/// Static counters shared by every HttpChannel; they are changed with Interlocked so
			/// that concurrent calls on different threads keep consistent counts in the debug
			/// messages.
			/// </summary>
			private static int debugRequestId;
			private static int executingRequests;
			private static int waitingToStart;
			
			private void countBandwidth(WebRequest request)
			{
			}
		
			private void countBandwidth(WebResponse response)
			{
			}
		
			/// <summary>
			/// Estimates bytes sent: method length, path length and fixed constants, each header as
			/// name + 2 + value + 2, 6 + host + 2, a flat 24, and the body length when known. For
			/// "POST", path "/604", no headers, a 10-character host and a 50-byte body: 4+1+4+1+8+2
			/// = 20, plus 18 is 38, plus 24 is 62, plus 50 gives 112.
			/// </summary>
			public static int GetBandwidth(WebRequest request)
			{
				int totalLength = request.Method.Length + 1 + request.RequestUri.PathAndQuery.Length + 1 + 8 + 2;
				foreach(string header in request.Headers) {
					totalLength += header.Length + 2 + request.Headers[header].Length + 2;
				}
				totalLength += 6 + request.RequestUri.Host.Length + 2;
				totalLength += 24;
				// Only a non-negative ContentLength is added, so a request whose length was never
				// set counts no body bytes.
				if (request.ContentLength > -1) totalLength += (int)request.ContentLength;
				return totalLength;
			}

			/// <summary>
			/// Estimates bytes received: a flat 17, each header as name + 2 + value + 2, a flat 4,
			/// the body length when known, then 40 more; a null response counts as 0. With no
			/// headers and a 100-byte body: 17 + 4 + 100 + 40 = 161.
			/// </summary>
			public static int GetBandwidth(WebResponse response)
			{
				if (response != null) {
					int totalLength = 17;
					if (response.Headers != null) {
						foreach (string header in response.Headers) {
							totalLength += header.Length + 2 + response.Headers[header].Length + 2;
						}
					}
					totalLength += 4;
					if (response.ContentLength > -1) totalLength += (int)response.ContentLength;
					return totalLength + 40;
				} else {
					return 0;
				}
			}
		}
	}
}
