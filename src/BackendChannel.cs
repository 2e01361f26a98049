/*
 * Wraps each backend operation in a pair of methods that build an argument message, tag it with a
 * fixed integer id and hand it to one of the two abstract Call overloads that a subclass
 * implements. The blocking form returns either the whole output message or one field of it,
 * sometimes passed through Converter.Convert. The callback form wraps the caller's success
 * callback in an adapter that unwraps the same field, so both forms of a pair deliver the same
 * value. Every id is used by exactly two methods, its blocking and callback form. GetError turns
 * an error stream into a typed exception, and EndpointUrl and Token are the only state kept at
 * this level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
    public abstract partial class BackendChannel
    {
        /// <summary>
        /// Backs the default accessors of EndpointUrl. An override of that property does not
        /// touch this field unless it calls the base accessors.
        /// </summary>
        private String storedValue;

        /// <summary>
        /// Blocking transport entry point that every non-callback wrapper below goes through. The
        /// id and the three type arguments together define one operation. The new() constraints
        /// mean an implementation can construct A and O with a parameterless constructor. E is
        /// limited to Exception subclasses, and those are the types GetError is written to build.
        /// The wrappers add no error handling of their own, so whatever this method does on failure
        /// is what their callers see.
        /// </summary>
        public abstract O Call<A, O, E>(int methodId, A args)
            where A : IProtoMessage, new()
            where O : IProtoMessage, new()
            where E : Exception;

        /// <summary>
        /// Callback counterpart of the blocking Call. The wrappers pass null for success whenever
        /// their caller passed no onSuccess, and they pass onError through as given, so an
        /// implementation can receive null for either callback. The success callback here is typed
        /// on the output message O, not on the value the caller wants; the adapters built below
        /// close that gap.
        /// </summary>
        public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error)
            where A : IProtoMessage, new()
            where O : IProtoMessage, new()
            where E : Exception;

        /// <summary>
        /// Picks how to read the stream from the requested error type alone, not from anything in
        /// the stream. For example, E = PlayerIOError reads a CodeMessage, while E =
        /// PlayerIORegistrationError reads a TestClient.RegisterError. The caller must therefore
        /// request the type that matches the bytes it holds.
        /// </summary>
        public static E GetError<E>(Stream errorStream) where E : Exception
        {
            // Exact type equality is used, not assignability, so a subclass of PlayerIOError does
            // not match here and falls through to the last return.
            if (typeof(E) == typeof(PlayerIOError))
            {
                // The numeric code is cast straight to ErrorCode. A C# enum cast does not check
                // that the value names a defined member, so an unknown code passes through as a
                // bare number.
                CodeMessage error = ProtoSerializer.Deserialize<CodeMessage>(errorStream);
                // Because E is exactly PlayerIOError in this branch, the as cast always yields the
                // new object and never null.
                return new PlayerIOError((ErrorCode)error.ErrorCode, error.Message) as E;
            }
            else if (typeof(E) == typeof(PlayerIORegistrationError))
            {
                // A registration error carries a separate message for the username, the password,
                // the email and the captcha, besides the general code and message. They go to the
                // constructor in that order.
                TestClient.RegisterError registrationError = ProtoSerializer.Deserialize<TestClient.RegisterError>(errorStream);
                return new PlayerIORegistrationError((ErrorCode)registrationError.ErrorCode, registrationError.Message, registrationError.UsernameError, registrationError.PasswordError, registrationError.EmailError, registrationError.CaptchaError) as E;
            }
            // The as cast only succeeds when E is exactly Exception. For any other E it yields
            // null, because the object created here is a plain Exception and not an instance of E.
            return new Exception("Unexpected error type: " + typeof(E)) as E;
        }

        /// <summary>
        /// Subclasses decide where the token is stored. None of the operation wrappers here read or
        /// set it.
        /// </summary>
        public abstract String Token { get; set; }

        /// <summary>
        /// The default accessors store and return the value unchanged, with no validation. The
        /// value stays null until something sets it.
        /// </summary>
        internal virtual String EndpointUrl
        {
            get { return storedValue; }
            set { storedValue = value; }
        }


        /// <summary>
        /// Operation id 10. The id, the argument type and the output type form one operation, so a
        /// change to any of them must be made in both Connect overloads together. Dictionaries go
        /// through Converter.Convert before being placed in the message, and lists are assigned
        /// as given.
        /// </summary>
        public UserInfoMessage Connect(String gameId, String connectionId, String userId, String auth, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo)
        {
            // Returns the whole UserInfoMessage rather than picking out one field. Only clientInfo
            // is converted, and the other arguments, including null ones, are assigned unchanged.
            return this.Call<PublicKeyMessage, UserInfoMessage, PlayerIOError>(10, new PublicKeyMessage
            {
                GameId = gameId,
                ConnectionId = connectionId,
                UserId = userId,
                Auth = auth,
                PartnerId = partnerId,
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = Converter.Convert(clientInfo),
            });
        }

        /// <summary>
        /// Returns nothing itself; the result arrives only through onSuccess.
        /// </summary>
        public void Connect(String gameId, String connectionId, String userId, String auth, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, Callback<UserInfoMessage> onSuccess, Callback<PlayerIOError> onError)
        {
            // The adapter forwards the output message unchanged. It exists only so that a null
            // onSuccess becomes a null callback for Call instead of a wrapper around null.
            this.Call<PublicKeyMessage, UserInfoMessage, PlayerIOError>(10, new PublicKeyMessage
            {
                GameId = gameId,
                ConnectionId = connectionId,
                UserId = userId,
                Auth = auth,
                PartnerId = partnerId,
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = Converter.Convert(clientInfo),
            }, onSuccess == null ? null : new Callback<UserInfoMessage>((UserInfoMessage result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Operation id 13. Both dictionaries are converted through Converter.Convert, while
        /// playerInsightSegments and playCodes are placed in the message as given.
        /// </summary>
        public PlayerIOChannel.AuthenticateOutput Authenticate(String gameId, String connectionId, Dictionary<String, String> authenticationArguments, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, List<String> playCodes)
        {
            // Returns the whole AuthenticateOutput. authenticationArguments and clientInfo are
            // each converted separately before they are placed in the argument message.
            return this.Call<PlayerIOChannel.AuthenticateArgs, PlayerIOChannel.AuthenticateOutput, PlayerIOError>(13, new PlayerIOChannel.AuthenticateArgs
            {
                GameId = gameId,
                ConnectionId = connectionId,
                AuthenticationArguments = Converter.Convert(authenticationArguments),
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = Converter.Convert(clientInfo),
                PlayCodes = playCodes,
            });
        }

        /// <summary>
        /// Same operation and argument message as the blocking Authenticate. The result reaches the
        /// caller only through onSuccess.
        /// </summary>
        public void Authenticate(String gameId, String connectionId, Dictionary<String, String> authenticationArguments, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, List<String> playCodes, Callback<PlayerIOChannel.AuthenticateOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            // The adapter hands the output over as is. onError is passed to Call unchanged, null
            // included.
            this.Call<PlayerIOChannel.AuthenticateArgs, PlayerIOChannel.AuthenticateOutput, PlayerIOError>(13, new PlayerIOChannel.AuthenticateArgs
            {
                GameId = gameId,
                ConnectionId = connectionId,
                AuthenticationArguments = Converter.Convert(authenticationArguments),
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = Converter.Convert(clientInfo),
                PlayCodes = playCodes,
            }, onSuccess == null ? null : new Callback<PlayerIOChannel.AuthenticateOutput>((PlayerIOChannel.AuthenticateOutput result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Only RoomId of the output message is returned. The callback form delivers that
        /// same field, so both forms give the caller a plain String.
        /// </summary>
        public String CreateRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Boolean isDevRoom)
        {
            // Operation 21. Only roomData is converted. visible and isDevRoom are sent as the
            // Booleans given.
            RPC.CallRoomFunctionOutputMessage output = this.Call<RPC.CallRoomFunctionMessage, RPC.CallRoomFunctionOutputMessage, PlayerIOError>(21, new RPC.CallRoomFunctionMessage
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
                IsDevRoom = isDevRoom,
            });
            return output.RoomId;
        }

        /// <summary>
        /// Takes a Callback of String rather than of the output message, so it cannot hand
        /// onSuccess to Call directly.
        /// </summary>
        public void CreateRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Boolean isDevRoom, Callback<String> onSuccess, Callback<PlayerIOError> onError)
        {
            // The adapter is what turns the output message into the String the caller expects.
            // Dropping it would leave Call with a callback of the wrong type.
            this.Call<RPC.CallRoomFunctionMessage, RPC.CallRoomFunctionOutputMessage, PlayerIOError>(21, new RPC.CallRoomFunctionMessage
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<RPC.CallRoomFunctionOutputMessage>((RPC.CallRoomFunctionOutputMessage result) => { onSuccess(result.RoomId); }), onError);
        }

        /// <summary>
        /// Operation 24. Unlike CreateRoom, the whole output message is returned. Only joinData
        /// goes through Converter.Convert.
        /// </summary>
        public RPC.GetRoomJoinDataOutputMessage JoinRoom(String roomId, Dictionary<String, String> joinData, Boolean isDevRoom)
        {
            return this.Call<RPC.GetRoomJoinDataMessage, RPC.GetRoomJoinDataOutputMessage, PlayerIOError>(24, new RPC.GetRoomJoinDataMessage
            {
                RoomId = roomId,
                JoinData = Converter.Convert(joinData),
                IsDevRoom = isDevRoom,
            });
        }

        /// <summary>
        /// Callback form of operation 24. The output message is forwarded as is.
        /// </summary>
        public void JoinRoom(String roomId, Dictionary<String, String> joinData, Boolean isDevRoom, Callback<RPC.GetRoomJoinDataOutputMessage> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<RPC.GetRoomJoinDataMessage, RPC.GetRoomJoinDataOutputMessage, PlayerIOError>(24, new RPC.GetRoomJoinDataMessage
            {
                RoomId = roomId,
                JoinData = Converter.Convert(joinData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<RPC.GetRoomJoinDataOutputMessage>((RPC.GetRoomJoinDataOutputMessage result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Operation 27. roomData and joinData are converted one after the other into separate
        /// fields of the same argument message. The whole output message is returned.
        /// </summary>
        public RPC.CreateJoinRoomOutputMessage CreateJoinRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Dictionary<String, String> joinData, Boolean isDevRoom)
        {
            return this.Call<RPC.CreateJoinRoomMessage, RPC.CreateJoinRoomOutputMessage, PlayerIOError>(27, new RPC.CreateJoinRoomMessage
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
                JoinData = Converter.Convert(joinData),
                IsDevRoom = isDevRoom,
            });
        }

        /// <summary>
        /// Callback form of operation 27. It builds the same argument message, and the adapter
        /// forwards the output unchanged.
        /// </summary>
        public void CreateJoinRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Dictionary<String, String> joinData, Boolean isDevRoom, Callback<RPC.CreateJoinRoomOutputMessage> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<RPC.CreateJoinRoomMessage, RPC.CreateJoinRoomOutputMessage, PlayerIOError>(27, new RPC.CreateJoinRoomMessage
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
                JoinData = Converter.Convert(joinData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<RPC.CreateJoinRoomOutputMessage>((RPC.CreateJoinRoomOutputMessage result) => { onSuccess(result); }), onError);
        }


        /// <summary>
        /// The output list is converted through Converter.Convert into RoomInfo[] in both forms.
        /// resultLimit and resultOffset are sent as given, and negative values are not rejected
        /// here.
        /// </summary>
        public RoomInfo[] ListRooms(String roomType, Dictionary<String, String> searchCriteria, Int32 resultLimit, Int32 resultOffset, Boolean onlyDevRooms)
        {
            // Operation 30. Only searchCriteria is converted. roomType and onlyDevRooms are placed
            // in the argument message unchanged.
            Channel.GetRoomsOutput output = this.Call<Channel.GetRoomsArgs, Channel.GetRoomsOutput, PlayerIOError>(30, new Channel.GetRoomsArgs
            {
                RoomType = roomType,
                SearchCriteria = Converter.Convert(searchCriteria),
                ResultLimit = resultLimit,
                ResultOffset = resultOffset,
                OnlyDevRooms = onlyDevRooms,
            });
            // Reads the rooms_ field of the output directly, not through a property, before
            // converting it.
            return Converter.Convert(output.rooms_);
        }

        /// <summary>
        /// Delivers the converted array. The conversion runs inside the adapter, so it happens only
        /// when Call invokes the success callback.
        /// </summary>
        public void ListRooms(String roomType, Dictionary<String, String> searchCriteria, Int32 resultLimit, Int32 resultOffset, Boolean onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Channel.GetRoomsArgs, Channel.GetRoomsOutput, PlayerIOError>(30, new Channel.GetRoomsArgs
            {
                RoomType = roomType,
                SearchCriteria = Converter.Convert(searchCriteria),
                ResultLimit = resultLimit,
                ResultOffset = resultOffset,
                OnlyDevRooms = onlyDevRooms,
            }, onSuccess == null ? null : new Callback<Channel.GetRoomsOutput>((Channel.GetRoomsOutput result) => { onSuccess(Converter.Convert(result.rooms_)); }), onError);
        }

        /// <summary>
        /// Operation 40. The output message is received but discarded, and the caller gets nothing
        /// back.
        /// </summary>
        public void UserLeftRoom(String extendedRoomId, Int32 newPlayerCount, Boolean closed)
        {
            this.Call<Channel.joinRoomArgs, Channel.joinRoomOutput, PlayerIOError>(40, new Channel.joinRoomArgs
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            });
        }

        /// <summary>
        /// Takes a parameterless Callback, because there is no value to deliver.
        /// </summary>
        public void UserLeftRoom(String extendedRoomId, Int32 newPlayerCount, Boolean closed, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            // The adapter drops the output and calls onSuccess with no arguments. Its only job is
            // to signal completion.
            this.Call<Channel.joinRoomArgs, Channel.joinRoomOutput, PlayerIOError>(40, new Channel.joinRoomArgs
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            }, onSuccess == null ? null : new Callback<Channel.joinRoomOutput>((Channel.joinRoomOutput result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Operation 50. Only extraData is converted, and the four text arguments are sent as
        /// given. The output is discarded.
        /// </summary>
        public void WriteError(String source, String error, String details, String stacktrace, Dictionary<String, String> extraData)
        {
            this.Call<Channel.PlayerInsightEventArgs, Channel.PlayerInsightEventOutput, PlayerIOError>(50, new Channel.PlayerInsightEventArgs
            {
                Source = source,
                Error = error,
                Details = details,
                Stacktrace = stacktrace,
                ExtraData = Converter.Convert(extraData),
            });
        }

        /// <summary>
        /// Callback form of operation 50. onSuccess only signals that the call completed.
        /// </summary>
        public void WriteError(String source, String error, String details, String stacktrace, Dictionary<String, String> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Channel.PlayerInsightEventArgs, Channel.PlayerInsightEventOutput, PlayerIOError>(50, new Channel.PlayerInsightEventArgs
            {
                Source = source,
                Error = error,
                Details = details,
                Stacktrace = stacktrace,
                ExtraData = Converter.Convert(extraData),
            }, onSuccess == null ? null : new Callback<Channel.PlayerInsightEventOutput>((Channel.PlayerInsightEventOutput result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Operation 53. visible is an Int32 here, unlike the Boolean taken by CreateRoom and
        /// CreateJoinRoom, and it is sent without any range check.
        /// </summary>
        public void UpdateRoom(String extendedRoomId, Int32 visible, Dictionary<String, String> roomData)
        {
            this.Call<Channel.updateRoomArgs, Channel.updateRoomOutput, PlayerIOError>(53, new Channel.updateRoomArgs
            {
                ExtendedRoomId = extendedRoomId,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
            });
        }

        /// <summary>
        /// Callback form of operation 53. It passes the same Int32 visible and the converted
        /// roomData, and the output is dropped.
        /// </summary>
        public void UpdateRoom(String extendedRoomId, Int32 visible, Dictionary<String, String> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Channel.updateRoomArgs, Channel.updateRoomOutput, PlayerIOError>(53, new Channel.updateRoomArgs
            {
                ExtendedRoomId = extendedRoomId,
                Visible = visible,
                RoomData = Converter.Convert(roomData),
            }, onSuccess == null ? null : new Callback<Channel.updateRoomOutput>((Channel.updateRoomOutput result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Returns the Objects list from the output message. The callback form unwraps the
        /// same field, so both forms deliver List&lt;PlayerIOChannel.BigDBObject&gt;.
        /// </summary>
        public List<PlayerIOChannel.BigDBObject> CreateObjects(List<PlayerIOChannel.NewBigDBObject> objects, Boolean loadExisting)
        {
            // Operation 82. The list of new objects and the loadExisting flag are placed in the
            // message as given, with no conversion.
            PlayerIOChannel.CreateObjectsOutput output = this.Call<Channel.liveQueryArgs, PlayerIOChannel.CreateObjectsOutput, PlayerIOError>(82, new Channel.liveQueryArgs
            {
                Objects = objects,
                LoadExisting = loadExisting,
            });
            return output.Objects;
        }

        /// <summary>
        /// Callback form of operation 82. The adapter forwards result.Objects.
        /// </summary>
        public void CreateObjects(List<PlayerIOChannel.NewBigDBObject> objects, Boolean loadExisting, Callback<List<PlayerIOChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Channel.liveQueryArgs, PlayerIOChannel.CreateObjectsOutput, PlayerIOError>(82, new Channel.liveQueryArgs
            {
                Objects = objects,
                LoadExisting = loadExisting,
            }, onSuccess == null ? null : new Callback<PlayerIOChannel.CreateObjectsOutput>((PlayerIOChannel.CreateObjectsOutput result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// Returns Objects from the output. LoadObjects, LoadMatchingObjects, LoadIndexRange
        /// and CreateObjects all deliver List&lt;PlayerIOChannel.BigDBObject&gt;, but each reads a differently
        /// named field of its own output type.
        /// </summary>
        public List<PlayerIOChannel.BigDBObject> LoadObjects(List<PlayerIOChannel.BigDBObjectId> objectIds)
        {
            // Operation 85. The id list is sent as given. An empty or null list is not checked
            // here.
            Messages.LoadObjectSetPartsOutputs output = this.Call<PlayerIOChannel.LoadObjectsArgs, Messages.LoadObjectSetPartsOutputs, PlayerIOError>(85, new PlayerIOChannel.LoadObjectsArgs
            {
                ObjectIds = objectIds,
            });
            return output.Objects;
        }

        /// <summary>
        /// Callback form of operation 85. The adapter pulls Objects from the output message.
        /// </summary>
        public void LoadObjects(List<PlayerIOChannel.BigDBObjectId> objectIds, Callback<List<PlayerIOChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PlayerIOChannel.LoadObjectsArgs, Messages.LoadObjectSetPartsOutputs, PlayerIOError>(85, new PlayerIOChannel.LoadObjectsArgs
            {
                ObjectIds = objectIds,
            }, onSuccess == null ? null : new Callback<Messages.LoadObjectSetPartsOutputs>((Messages.LoadObjectSetPartsOutputs result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// lockType, changesets and createIfMissing are sent as given. The returned list of strings
        /// is Versions of the output.
        /// </summary>
        public List<String> SaveObjectChanges(PlayerIOChannel.LockType lockType, List<Messages.Changeset> changesets, Boolean createIfMissing)
        {
            // Operation 88. The three arguments go into a LockObjectSetPartsInputs message.
            Messages.LockObjectSetPartsOutputs output = this.Call<Messages.LockObjectSetPartsInputs, Messages.LockObjectSetPartsOutputs, PlayerIOError>(88, new Messages.LockObjectSetPartsInputs
            {
                LockType = lockType,
                Changesets = changesets,
                CreateIfMissing = createIfMissing,
            });
            return output.Versions;
        }

        /// <summary>
        /// Callback form of operation 88. The adapter unwraps Versions, so onSuccess receives a
        /// List of String.
        /// </summary>
        public void SaveObjectChanges(PlayerIOChannel.LockType lockType, List<Messages.Changeset> changesets, Boolean createIfMissing, Callback<List<String>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Messages.LockObjectSetPartsInputs, Messages.LockObjectSetPartsOutputs, PlayerIOError>(88, new Messages.LockObjectSetPartsInputs
            {
                LockType = lockType,
                Changesets = changesets,
                CreateIfMissing = createIfMissing,
            }, onSuccess == null ? null : new Callback<Messages.LockObjectSetPartsOutputs>((Messages.LockObjectSetPartsOutputs result) => { onSuccess(result.Versions); }), onError);
        }

        /// <summary>
        /// Operation 91. It sends only the id list, and the output is discarded.
        /// </summary>
        public void DeleteObjects(List<PlayerIOChannel.BigDBObjectId> objectIds)
        {
            this.Call<Messages.UnlockObjectSetPartsInputs, Messages.UnlockObjectSetPartsOutputs, PlayerIOError>(91, new Messages.UnlockObjectSetPartsInputs
            {
                ObjectIds = objectIds,
            });
        }

        /// <summary>
        /// Callback form of operation 91. onSuccess is called with no value.
        /// </summary>
        public void DeleteObjects(List<PlayerIOChannel.BigDBObjectId> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Messages.UnlockObjectSetPartsInputs, Messages.UnlockObjectSetPartsOutputs, PlayerIOError>(91, new Messages.UnlockObjectSetPartsInputs
            {
                ObjectIds = objectIds,
            }, onSuccess == null ? null : new Callback<Messages.UnlockObjectSetPartsOutputs>((Messages.UnlockObjectSetPartsOutputs result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Operation 94. indexValue is sent as a list, and limit goes out unchecked, so zero or
        /// negative values reach the backend as given.
        /// </summary>
        public List<PlayerIOChannel.BigDBObject> LoadMatchingObjects(String table, String index, List<PlayerIOChannel.ValueObject> indexValue, Int32 limit)
        {
            Messages.LoadObjectsPartsOutputs output = this.Call<Messages.LoadObjectsPartsInputs, Messages.LoadObjectsPartsOutputs, PlayerIOError>(94, new Messages.LoadObjectsPartsInputs
            {
                Table = table,
                Index = index,
                IndexValue = indexValue,
                Limit = limit,
            });
            return output.Objects;
        }

        /// <summary>
        /// Callback form of operation 94. The adapter forwards result.Objects.
        /// </summary>
        public void LoadMatchingObjects(String table, String index, List<PlayerIOChannel.ValueObject> indexValue, Int32 limit, Callback<List<PlayerIOChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<Messages.LoadObjectsPartsInputs, Messages.LoadObjectsPartsOutputs, PlayerIOError>(94, new Messages.LoadObjectsPartsInputs
            {
                Table = table,
                Index = index,
                IndexValue = indexValue,
                Limit = limit,
            }, onSuccess == null ? null : new Callback<Messages.LoadObjectsPartsOutputs>((Messages.LoadObjectsPartsOutputs result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// Operation 97. It takes a start and a stop list of index values, and both are sent as
        /// given. Nothing here checks that the two bounds are in order or of equal length.
        /// </summary>
        public List<PlayerIOChannel.BigDBObject> LoadIndexRange(String table, String index, List<PlayerIOChannel.ValueObject> startIndexValue, List<PlayerIOChannel.ValueObject> stopIndexValue, Int32 limit)
        {
            LoadIndexRangeOutput output = this.Call<LoadIndexRangePartsInputs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangePartsInputs
            {
                Table = table,
                Index = index,
                StartIndexValue = startIndexValue,
                StopIndexValue = stopIndexValue,
                Limit = limit,
            });
            return output.Objects;
        }

        /// <summary>
        /// Callback form of operation 97. It builds the same argument message, and the adapter
        /// forwards Objects.
        /// </summary>
        public void LoadIndexRange(String table, String index, List<PlayerIOChannel.ValueObject> startIndexValue, List<PlayerIOChannel.ValueObject> stopIndexValue, Int32 limit, Callback<List<PlayerIOChannel.BigDBObject>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<LoadIndexRangePartsInputs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangePartsInputs
            {
                Table = table,
                Index = index,
                StartIndexValue = startIndexValue,
                StopIndexValue = stopIndexValue,
                Limit = limit,
            }, onSuccess == null ? null : new Callback<LoadIndexRangeOutput>((LoadIndexRangeOutput result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// Operation 100. It uses the same bound arguments as LoadIndexRange but no limit, and the
        /// output is discarded.
        /// </summary>
        public void DeleteIndexRange(String table, String index, List<PlayerIOChannel.ValueObject> startIndexValue, List<PlayerIOChannel.ValueObject> stopIndexValue)
        {
            this.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs
            {
                Table = table,
                Index = index,
                StartIndexValue = startIndexValue,
                StopIndexValue = stopIndexValue,
            });
        }

        /// <summary>
        /// Callback form of operation 100. onSuccess only signals completion.
        /// </summary>
        public void DeleteIndexRange(String table, String index, List<PlayerIOChannel.ValueObject> startIndexValue, List<PlayerIOChannel.ValueObject> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs
            {
                Table = table,
                Index = index,
                StartIndexValue = startIndexValue,
                StopIndexValue = stopIndexValue,
            }, onSuccess == null ? null : new Callback<DeleteIndexRangeOutput>((DeleteIndexRangeOutput result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Operation 103. The argument message is created with no fields set, so the call carries
        /// no caller-chosen input.
        /// </summary>
        public PlayerIOChannel.BigDBObject LoadMyPlayerObject()
        {
            LoadMyPlayerObjectOutput output = this.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs
            {
            });
            // Returns the single PlayerObject field of the output.
            return output.PlayerObject;
        }

        /// <summary>
        /// Callback form of operation 103. The adapter unwraps PlayerObject before calling
        /// onSuccess.
        /// </summary>
        public void LoadMyPlayerObject(Callback<PlayerIOChannel.BigDBObject> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs
            {
            }, onSuccess == null ? null : new Callback<LoadMyPlayerObjectOutput>((LoadMyPlayerObjectOutput result) => { onSuccess(result.PlayerObject); }), onError);
        }

        /// <summary>
        /// Operation 160. page and pageSize are unsigned, so negative values cannot be passed, but
        /// zero is sent as is. The Entries list of the output is returned.
        /// </summary>
        public List<PayVaultHistoryEntry> PayVaultReadHistory(UInt32 page, UInt32 pageSize, String targetUserId)
        {
            PayVaultReadHistoryOutput output = this.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs
            {
                Page = page,
                PageSize = pageSize,
                TargetUserId = targetUserId,
            });
            return output.Entries;
        }

        /// <summary>
        /// Callback form of operation 160. The adapter delivers result.Entries.
        /// </summary>
        public void PayVaultReadHistory(UInt32 page, UInt32 pageSize, String targetUserId, Callback<List<PayVaultHistoryEntry>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs
            {
                Page = page,
                PageSize = pageSize,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PayVaultReadHistoryOutput>((PayVaultReadHistoryOutput result) => { onSuccess(result.Entries); }), onError);
        }

        /// <summary>
        /// PayVaultRefresh, PayVaultConsume, PayVaultCredit, PayVaultDebit, PayVaultBuy and
        /// PayVaultGive all return VaultContents. Each one reads it from a differently named field
        /// of its own output type, so the field must be changed along with the type.
        /// </summary>
        public VaultContents PayVaultRefresh(String lastVersion, String targetUserId)
        {
            // Operation 163. lastVersion and targetUserId are passed as given.
            PayVaultRefreshOutput output = this.Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs
            {
                LastVersion = lastVersion,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 163. The adapter forwards VaultContents.
        /// </summary>
        public void PayVaultRefresh(String lastVersion, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs
            {
                LastVersion = lastVersion,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PayVaultRefreshOutput>((PayVaultRefreshOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 166. The ids list is sent as given. Duplicate or empty lists are not filtered
        /// here.
        /// </summary>
        public VaultContents PayVaultConsume(List<String> ids, String targetUserId)
        {
            PayVaultConsumeOutput output = this.Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs
            {
                Ids = ids,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 166. It delivers VaultContents.
        /// </summary>
        public void PayVaultConsume(List<String> ids, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs
            {
                Ids = ids,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PayVaultConsumeOutput>((PayVaultConsumeOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 169. amount is a UInt32, so it cannot be negative, and a zero amount is not
        /// rejected here.
        /// </summary>
        public VaultContents PayVaultCredit(UInt32 amount, String reason, String targetUserId)
        {
            PayVaultCreditOutput output = this.Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs
            {
                Amount = amount,
                Reason = reason,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 169. It delivers VaultContents.
        /// </summary>
        public void PayVaultCredit(UInt32 amount, String reason, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs
            {
                Amount = amount,
                Reason = reason,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PayVaultCreditOutput>((PayVaultCreditOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 172. It has the same argument shape as PayVaultCredit but its own id and
        /// message types, so the two cannot be swapped by changing the id alone.
        /// </summary>
        public VaultContents PayVaultDebit(UInt32 amount, String reason, String targetUserId)
        {
            PayVaultDebitOutput output = this.Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs
            {
                Amount = amount,
                Reason = reason,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 172. It delivers VaultContents.
        /// </summary>
        public void PayVaultDebit(UInt32 amount, String reason, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs
            {
                Amount = amount,
                Reason = reason,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PayVaultDebitOutput>((PayVaultDebitOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 175. The items list and the storeItems flag go into an AddToStoreMessage
        /// unchanged.
        /// </summary>
        public VaultContents PayVaultBuy(List<PlayerIO.IncStoreItem> items, Boolean storeItems, String targetUserId)
        {
            PlayerIO.AddToStoreOutput output = this.Call<AddToStoreMessage, PlayerIO.AddToStoreOutput, PlayerIOError>(175, new AddToStoreMessage
            {
                Items = items,
                StoreItems = storeItems,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 175. The adapter reads VaultContents from the
        /// AddToStoreOutput.
        /// </summary>
        public void PayVaultBuy(List<PlayerIO.IncStoreItem> items, Boolean storeItems, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<AddToStoreMessage, PlayerIO.AddToStoreOutput, PlayerIOError>(175, new AddToStoreMessage
            {
                Items = items,
                StoreItems = storeItems,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PlayerIO.AddToStoreOutput>((PlayerIO.AddToStoreOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 178. Like PayVaultBuy it takes an items list, but it has no storeItems flag.
        /// </summary>
        public VaultContents PayVaultGive(List<PlayerIO.IncStoreItem> items, String targetUserId)
        {
            PlayerIO.AddToVaultOutput output = this.Call<PlayerIO.AddToVaultInput, PlayerIO.AddToVaultOutput, PlayerIOError>(178, new PlayerIO.AddToVaultInput
            {
                Items = items,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        /// <summary>
        /// Callback form of operation 178. It delivers VaultContents.
        /// </summary>
        public void PayVaultGive(List<PlayerIO.IncStoreItem> items, String targetUserId, Callback<VaultContents> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PlayerIO.AddToVaultInput, PlayerIO.AddToVaultOutput, PlayerIOError>(178, new PlayerIO.AddToVaultInput
            {
                Items = items,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<PlayerIO.AddToVaultOutput>((PlayerIO.AddToVaultOutput result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// Operation 181. Dictionaries are converted in both directions: purchaseArguments on the
        /// way in, and ProviderArguments back into a Dictionary of String to String on the way out.
        /// </summary>
        public Dictionary<String, String> PayVaultPaymentInfo(String provider, Dictionary<String, String> purchaseArguments, List<PlayerIO.IncStoreItem> items)
        {
            PlayerIO.BeginPurchaseOutput output = this.Call<PlayerIO.BeginPurchaseMessage, PlayerIO.BeginPurchaseOutput, PlayerIOError>(181, new PlayerIO.BeginPurchaseMessage
            {
                Provider = provider,
                PurchaseArguments = Converter.Convert(purchaseArguments),
                Items = items,
            });
            return Converter.Convert(output.ProviderArguments);
        }

        /// <summary>
        /// Callback form of operation 181. The conversion of the output runs inside the adapter,
        /// only once a success arrives.
        /// </summary>
        public void PayVaultPaymentInfo(String provider, Dictionary<String, String> purchaseArguments, List<PlayerIO.IncStoreItem> items, Callback<Dictionary<String, String>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PlayerIO.BeginPurchaseMessage, PlayerIO.BeginPurchaseOutput, PlayerIOError>(181, new PlayerIO.BeginPurchaseMessage
            {
                Provider = provider,
                PurchaseArguments = Converter.Convert(purchaseArguments),
                Items = items,
            }, onSuccess == null ? null : new Callback<PlayerIO.BeginPurchaseOutput>((PlayerIO.BeginPurchaseOutput result) => { onSuccess(Converter.Convert(result.ProviderArguments)); }), onError);
        }

        /// <summary>
        /// Operation 184. The provider arguments are converted into the message, and the whole
        /// output message is returned without unwrapping.
        /// </summary>
        public PlayerIO.FinishPurchaseOutput PayVaultUsePaymentInfo(String provider, Dictionary<String, String> providerArguments)
        {
            return this.Call<PlayerIO.FinishPurchaseMessage, PlayerIO.FinishPurchaseOutput, PlayerIOError>(184, new PlayerIO.FinishPurchaseMessage
            {
                Provider = provider,
                ProviderArguments = Converter.Convert(providerArguments),
            });
        }

        /// <summary>
        /// Callback form of operation 184. The adapter forwards the whole output message.
        /// </summary>
        public void PayVaultUsePaymentInfo(String provider, Dictionary<String, String> providerArguments, Callback<PlayerIO.FinishPurchaseOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PlayerIO.FinishPurchaseMessage, PlayerIO.FinishPurchaseOutput, PlayerIOError>(184, new PlayerIO.FinishPurchaseMessage
            {
                Provider = provider,
                ProviderArguments = Converter.Convert(providerArguments),
            }, onSuccess == null ? null : new Callback<PlayerIO.FinishPurchaseOutput>((PlayerIO.FinishPurchaseOutput result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Operation 200. The output type is EmptyMessage and it is discarded. count is unsigned,
        /// so it cannot be negative.
        /// </summary>
        public void PartnerPayTrigger(String key, UInt32 count)
        {
            this.Call<PlayerIO.ConsumeMessage, PlayerIO.EmptyMessage, PlayerIOError>(200, new PlayerIO.ConsumeMessage
            {
                Key = key,
                Count = count,
            });
        }

        /// <summary>
        /// Callback form of operation 200. onSuccess is called with no value once Call reports
        /// success.
        /// </summary>
        public void PartnerPayTrigger(String key, UInt32 count, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<PlayerIO.ConsumeMessage, PlayerIO.EmptyMessage, PlayerIOError>(200, new PlayerIO.ConsumeMessage
            {
                Key = key,
                Count = count,
            }, onSuccess == null ? null : new Callback<PlayerIO.EmptyMessage>((PlayerIO.EmptyMessage result) => { onSuccess(); }), onError);
        }
    }
}
