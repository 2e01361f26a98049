using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using identifier145 = PlayerIOClient.Internal.identifier142.PublicKeyMessage;
using identifier157 = PlayerIOClient.Internal.identifier142.UserInfoMessage;
using identifier167 = PlayerIOClient.Internal.identifier142.CodeMessage;
using identifier171 = PlayerIOClient.Internal.PlayerIOChannel.AuthenticateArgs;
using identifier179 = PlayerIOClient.Internal.PlayerIOChannel.AuthenticateOutput;
using identifier198 = PlayerIOClient.Internal.RPC.CallRoomFunctionMessage;
using identifier204 = PlayerIOClient.Internal.RPC.CallRoomFunctionOutputMessage;
using identifier207 = PlayerIOClient.Internal.RPC.GetRoomJoinDataMessage;
using identifier211 = PlayerIOClient.Internal.RPC.GetRoomJoinDataOutputMessage;
using identifier218 = PlayerIOClient.Internal.RPC.CreateJoinRoomMessage;
using identifier225 = PlayerIOClient.Internal.RPC.CreateJoinRoomOutputMessage;
using identifier230 = PlayerIOClient.Internal.Channel.GetRoomsArgs;
using identifier236 = PlayerIOClient.Internal.Channel.GetRoomsOutput;
using identifier244 = PlayerIOClient.Internal.Channel.joinRoomArgs;
using identifier248 = PlayerIOClient.Internal.Channel.joinRoomOutput;
using identifier250 = PlayerIOClient.Internal.Channel.PlayerInsightEventArgs;
using identifier256 = PlayerIOClient.Internal.Channel.PlayerInsightEventOutput;
using identifier258 = PlayerIOClient.Internal.Channel.updateRoomArgs;
using identifier262 = PlayerIOClient.Internal.Channel.updateRoomOutput;
using identifier264 = PlayerIOClient.Internal.Channel.liveQueryArgs;
using identifier267 = PlayerIOClient.Internal.PlayerIOChannel.NewBigDBObject;
using identifier274 = PlayerIOClient.Internal.PlayerIOChannel.ValueObject;
using identifier290 = PlayerIOClient.Internal.PlayerIOChannel.CreateObjectsOutput;
using identifier292 = PlayerIOClient.Internal.PlayerIOChannel.BigDBObject;
using identifier299 = PlayerIOClient.Internal.PlayerIOChannel.LoadObjectsArgs;
using identifier301 = PlayerIOClient.Internal.PlayerIOChannel.BigDBObjectId;
using identifier304 = PlayerIOClient.Internal.Messages.LoadObjectSetPartsOutputs;
using identifier307 = PlayerIOClient.Internal.Messages.LockObjectSetPartsInputs;
using identifier311 = PlayerIOClient.Internal.Messages.Changeset;
using identifier317 = PlayerIOClient.Internal.Messages.LockObjectSetPartsOutputs;
using identifier319 = PlayerIOClient.Internal.PlayerIOChannel.LockType;
using identifier321 = PlayerIOClient.Internal.Messages.UnlockObjectSetPartsInputs;
using identifier323 = PlayerIOClient.Internal.Messages.UnlockObjectSetPartsOutputs;
using identifier325 = PlayerIOClient.Internal.Messages.LoadObjectsPartsInputs;
using identifier330 = PlayerIOClient.Internal.Messages.LoadObjectsPartsOutputs;
using identifier407 = PlayerIOClient.Internal.PlayerIO.IncStoreItem;
using identifier410 = PlayerIOClient.Internal.PlayerIO.AddToStoreOutput;
using identifier413 = PlayerIOClient.Internal.PlayerIO.AddToVaultInput;
using identifier416 = PlayerIOClient.Internal.PlayerIO.AddToVaultOutput;
using identifier419 = PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage;
using identifier423 = PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput;
using identifier426 = PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage;
using identifier429 = PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput;
using identifier433 = PlayerIOClient.Internal.PlayerIO.ConsumeMessage;
using identifier436 = PlayerIOClient.Internal.PlayerIO.EmptyMessage;
using identifier651 = PlayerIOClient.Internal.TestClient.RegisterError;
namespace PlayerIOClient.Internal
{
    public abstract partial class identifier142
    {
        /// <summary>
        /// Backs the default accessors of identifier144. An override of that property does not
        /// touch this field unless it calls the base accessors.
        /// </summary>
        private String storedValue;

        /// <summary>
        /// Subclasses supply the transport for this pair. Every public operation below comes in two
        /// forms that route through them with the same method id, argument type and output type: a
        /// blocking form that returns the answer, and a form that reports through success and error
        /// callbacks. E names the exception type a failure is reported as.
        /// </summary>
        public abstract O Call<A, O, E>(int methodId, A args)
            where A : IProtoMessage, new()
            where O : IProtoMessage, new()
            where E : Exception;

        /// <summary>
        /// The callback form of Call. The public wrappers pass null here as the success callback
        /// when the caller supplied none, and always pass the caller's error callback through
        /// unchanged.
        /// </summary>
        public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error)
            where A : IProtoMessage, new()
            where O : IProtoMessage, new()
            where E : Exception;

        /// <summary>
        /// Builds the exception for a failed call from the error stream. The branch is chosen from
        /// E alone, so the stream is read with the layout that belongs to the requested error type.
        /// Reading it with the other layout would misparse it.
        /// </summary>
        public static E GetError<E>(Stream errorStream) where E : Exception
        {
            // Types are compared exactly, so a type that derives from PlayerIOError or
            // PlayerIORegistrationError matches neither branch and falls through to the generic
            // exception below.
            if (typeof(E) == typeof(PlayerIOError))
            {
                identifier167 error = ProtoSerializer.Deserialize<identifier167>(errorStream);
                // The integer code is cast to ErrorCode without a range check. A code the enum
                // does not define still casts and keeps its numeric value.
                return new PlayerIOError((ErrorCode)error.ErrorCode, error.Message) as E;
            }
            else if (typeof(E) == typeof(PlayerIORegistrationError))
            {
                identifier651 registrationError = ProtoSerializer.Deserialize<identifier651>(errorStream);
                // The six fields are passed by position, so their order must match the
                // PlayerIORegistrationError constructor parameter for parameter.
                return new PlayerIORegistrationError((ErrorCode)registrationError.ErrorCode, registrationError.Message, registrationError.UsernameError, registrationError.PasswordError, registrationError.EmailError, registrationError.CaptchaError) as E;
            }
            // Any other E gets a generic Exception whose message names the requested type. The
            // error stream is not read on this path.
            return new Exception("Unexpected error type: " + typeof(E)) as E;
        }

        public abstract String identifier143 { get; set; }

        /// <summary>
        /// Virtual so a subclass can replace the storage. The default simply keeps the value in
        /// storedValue.
        /// </summary>
        internal virtual String identifier144
        {
            get { return storedValue; }
            set { storedValue = value; }
        }


        /// <summary>
        /// Operation id 10. The id, the argument type and the output type form one operation, so a
        /// change to any of them must be made in both Connect overloads together. Dictionaries go
        /// through identifier29.Convert before being placed in the message, and lists are assigned
        /// as given.
        /// </summary>
        public identifier157 Connect(String gameId, String connectionId, String userId, String auth, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo)
        {
            identifier157 output = this.Call<identifier145, identifier157, PlayerIOError>(10, new identifier145
            {
                GameId = gameId,
                ConnectionId = connectionId,
                UserId = userId,
                Auth = auth,
                PartnerId = partnerId,
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = identifier29.Convert(clientInfo),
            });
            return output;
        }

        public void Connect(String gameId, String connectionId, String userId, String auth, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, Callback<identifier157> onSuccess, Callback<PlayerIOError> onError)
        {
            // When onSuccess is null, no wrapper is built and null is passed on. Otherwise the
            // wrapper forwards the output message unchanged. onError needs no adapter because its
            // type already matches the error type.
            this.Call<identifier145, identifier157, PlayerIOError>(10, new identifier145
            {
                GameId = gameId,
                ConnectionId = connectionId,
                UserId = userId,
                Auth = auth,
                PartnerId = partnerId,
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = identifier29.Convert(clientInfo),
            }, onSuccess == null ? null : new Callback<identifier157>((identifier157 result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Operation id 13. Both dictionaries are converted through identifier29.Convert, while
        /// playerInsightSegments and playCodes are placed in the message as given.
        /// </summary>
        public identifier179 Authenticate(String gameId, String connectionId, Dictionary<String, String> authenticationArguments, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, List<String> playCodes)
        {
            identifier179 output = this.Call<identifier171, identifier179, PlayerIOError>(13, new identifier171
            {
                GameId = gameId,
                ConnectionId = connectionId,
                AuthenticationArguments = identifier29.Convert(authenticationArguments),
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = identifier29.Convert(clientInfo),
                PlayCodes = playCodes,
            });
            return output;
        }

        public void Authenticate(String gameId, String connectionId, Dictionary<String, String> authenticationArguments, List<String> playerInsightSegments, String clientAPI, Dictionary<String, String> clientInfo, List<String> playCodes, Callback<identifier179> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier171, identifier179, PlayerIOError>(13, new identifier171
            {
                GameId = gameId,
                ConnectionId = connectionId,
                AuthenticationArguments = identifier29.Convert(authenticationArguments),
                PlayerInsightSegments = playerInsightSegments,
                ClientAPI = clientAPI,
                ClientInfo = identifier29.Convert(clientInfo),
                PlayCodes = playCodes,
            }, onSuccess == null ? null : new Callback<identifier179>((identifier179 result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Only identifier205 of the output message is returned. The callback form delivers that
        /// same field, so both forms give the caller a plain String.
        /// </summary>
        public String CreateRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Boolean isDevRoom)
        {
            identifier204 output = this.Call<identifier198, identifier204, PlayerIOError>(21, new identifier198
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
                IsDevRoom = isDevRoom,
            });
            return output.RoomId;
        }

        public void CreateRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Boolean isDevRoom, Callback<String> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier198, identifier204, PlayerIOError>(21, new identifier198
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<identifier204>((identifier204 result) => { onSuccess(result.RoomId); }), onError);
        }

        public identifier211 JoinRoom(String roomId, Dictionary<String, String> joinData, Boolean isDevRoom)
        {
            identifier211 output = this.Call<identifier207, identifier211, PlayerIOError>(24, new identifier207
            {
                RoomId = roomId,
                JoinData = identifier29.Convert(joinData),
                IsDevRoom = isDevRoom,
            });
            return output;
        }

        public void JoinRoom(String roomId, Dictionary<String, String> joinData, Boolean isDevRoom, Callback<identifier211> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier207, identifier211, PlayerIOError>(24, new identifier207
            {
                RoomId = roomId,
                JoinData = identifier29.Convert(joinData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<identifier211>((identifier211 result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// Both roomData and joinData are converted separately. The whole output message is
        /// returned rather than a single field of it.
        /// </summary>
        public identifier225 CreateJoinRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Dictionary<String, String> joinData, Boolean isDevRoom)
        {
            identifier225 output = this.Call<identifier218, identifier225, PlayerIOError>(27, new identifier218
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
                JoinData = identifier29.Convert(joinData),
                IsDevRoom = isDevRoom,
            });
            return output;
        }

        public void CreateJoinRoom(String roomId, String roomType, Boolean visible, Dictionary<String, String> roomData, Dictionary<String, String> joinData, Boolean isDevRoom, Callback<identifier225> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier218, identifier225, PlayerIOError>(27, new identifier218
            {
                RoomId = roomId,
                RoomType = roomType,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
                JoinData = identifier29.Convert(joinData),
                IsDevRoom = isDevRoom,
            }, onSuccess == null ? null : new Callback<identifier225>((identifier225 result) => { onSuccess(result); }), onError);
        }


        /// <summary>
        /// The output list is converted through identifier29.Convert into RoomInfo[] in both forms.
        /// resultLimit and resultOffset are sent as given, and negative values are not rejected
        /// here.
        /// </summary>
        public RoomInfo[] ListRooms(String roomType, Dictionary<String, String> searchCriteria, Int32 resultLimit, Int32 resultOffset, Boolean onlyDevRooms)
        {
            identifier236 output = this.Call<identifier230, identifier236, PlayerIOError>(30, new identifier230
            {
                RoomType = roomType,
                SearchCriteria = identifier29.Convert(searchCriteria),
                ResultLimit = resultLimit,
                ResultOffset = resultOffset,
                OnlyDevRooms = onlyDevRooms,
            });
            return identifier29.Convert(output.rooms_);
        }

        public void ListRooms(String roomType, Dictionary<String, String> searchCriteria, Int32 resultLimit, Int32 resultOffset, Boolean onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier230, identifier236, PlayerIOError>(30, new identifier230
            {
                RoomType = roomType,
                SearchCriteria = identifier29.Convert(searchCriteria),
                ResultLimit = resultLimit,
                ResultOffset = resultOffset,
                OnlyDevRooms = onlyDevRooms,
            }, onSuccess == null ? null : new Callback<identifier236>((identifier236 result) => { onSuccess(identifier29.Convert(result.rooms_)); }), onError);
        }

        /// <summary>
        /// The output message is discarded, so this form only signals that Call returned. The same
        /// pattern holds for WriteError, UpdateRoom, DeleteObjects, DeleteIndexRange and
        /// PartnerPayTrigger.
        /// </summary>
        public void UserLeftRoom(String extendedRoomId, Int32 newPlayerCount, Boolean closed)
        {
            this.Call<identifier244, identifier248, PlayerIOError>(40, new identifier244
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            });
        }

        /// <summary>
        /// The caller's Callback takes no argument, so the wrapper drops the output message and
        /// only signals completion.
        /// </summary>
        public void UserLeftRoom(String extendedRoomId, Int32 newPlayerCount, Boolean closed, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier244, identifier248, PlayerIOError>(40, new identifier244
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            }, onSuccess == null ? null : new Callback<identifier248>((identifier248 result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Operation id 50. extraData is converted like every other dictionary, and the four
        /// strings are sent as given.
        /// </summary>
        public void WriteError(String source, String error, String details, String stacktrace, Dictionary<String, String> extraData)
        {
            this.Call<identifier250, identifier256, PlayerIOError>(50, new identifier250
            {
                Source = source,
                Error = error,
                Details = details,
                Stacktrace = stacktrace,
                ExtraData = identifier29.Convert(extraData),
            });
        }

        public void WriteError(String source, String error, String details, String stacktrace, Dictionary<String, String> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier250, identifier256, PlayerIOError>(50, new identifier250
            {
                Source = source,
                Error = error,
                Details = details,
                Stacktrace = stacktrace,
                ExtraData = identifier29.Convert(extraData),
            }, onSuccess == null ? null : new Callback<identifier256>((identifier256 result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Here visible is an Int32, while CreateRoom and CreateJoinRoom take a Boolean. The value
        /// is sent unchanged, so whatever integer the caller passes reaches the request.
        /// </summary>
        public void UpdateRoom(String extendedRoomId, Int32 visible, Dictionary<String, String> roomData)
        {
            this.Call<identifier258, identifier262, PlayerIOError>(53, new identifier258
            {
                ExtendedRoomId = extendedRoomId,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
            });
        }

        public void UpdateRoom(String extendedRoomId, Int32 visible, Dictionary<String, String> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier258, identifier262, PlayerIOError>(53, new identifier258
            {
                ExtendedRoomId = extendedRoomId,
                Visible = visible,
                RoomData = identifier29.Convert(roomData),
            }, onSuccess == null ? null : new Callback<identifier262>((identifier262 result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// Returns the identifier291 list from the output message. The callback form unwraps the
        /// same field, so both forms deliver List&lt;identifier292&gt;.
        /// </summary>
        public List<identifier292> CreateObjects(List<identifier267> objects, Boolean loadExisting)
        {
            identifier290 output = this.Call<identifier264, identifier290, PlayerIOError>(82, new identifier264
            {
                Objects = objects,
                LoadExisting = loadExisting,
            });
            return output.Objects;
        }

        public void CreateObjects(List<identifier267> objects, Boolean loadExisting, Callback<List<identifier292>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier264, identifier290, PlayerIOError>(82, new identifier264
            {
                Objects = objects,
                LoadExisting = loadExisting,
            }, onSuccess == null ? null : new Callback<identifier290>((identifier290 result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// Returns identifier305 from the output. LoadObjects, LoadMatchingObjects, LoadIndexRange
        /// and CreateObjects all deliver List&lt;identifier292&gt;, but each reads a differently
        /// named field of its own output type.
        /// </summary>
        public List<identifier292> LoadObjects(List<identifier301> objectIds)
        {
            identifier304 output = this.Call<identifier299, identifier304, PlayerIOError>(85, new identifier299
            {
                ObjectIds = objectIds,
            });
            return output.Objects;
        }

        public void LoadObjects(List<identifier301> objectIds, Callback<List<identifier292>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier299, identifier304, PlayerIOError>(85, new identifier299
            {
                ObjectIds = objectIds,
            }, onSuccess == null ? null : new Callback<identifier304>((identifier304 result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// lockType, changesets and createIfMissing are sent as given. The returned list of strings
        /// is identifier318 of the output.
        /// </summary>
        public List<String> SaveObjectChanges(identifier319 lockType, List<identifier311> changesets, Boolean createIfMissing)
        {
            identifier317 output = this.Call<identifier307, identifier317, PlayerIOError>(88, new identifier307
            {
                LockType = lockType,
                Changesets = changesets,
                CreateIfMissing = createIfMissing,
            });
            return output.Versions;
        }

        public void SaveObjectChanges(identifier319 lockType, List<identifier311> changesets, Boolean createIfMissing, Callback<List<String>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier307, identifier317, PlayerIOError>(88, new identifier307
            {
                LockType = lockType,
                Changesets = changesets,
                CreateIfMissing = createIfMissing,
            }, onSuccess == null ? null : new Callback<identifier317>((identifier317 result) => { onSuccess(result.Versions); }), onError);
        }

        public void DeleteObjects(List<identifier301> objectIds)
        {
            this.Call<identifier321, identifier323, PlayerIOError>(91, new identifier321
            {
                ObjectIds = objectIds,
            });
        }

        public void DeleteObjects(List<identifier301> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier321, identifier323, PlayerIOError>(91, new identifier321
            {
                ObjectIds = objectIds,
            }, onSuccess == null ? null : new Callback<identifier323>((identifier323 result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// limit is an Int32 sent unchecked, so zero or negative values reach the request as they
        /// are. indexValue is a list, which lets a multi-part index value be passed.
        /// </summary>
        public List<identifier292> LoadMatchingObjects(String table, String index, List<identifier274> indexValue, Int32 limit)
        {
            identifier330 output = this.Call<identifier325, identifier330, PlayerIOError>(94, new identifier325
            {
                Table = table,
                Index = index,
                IndexValue = indexValue,
                Limit = limit,
            });
            return output.Objects;
        }

        public void LoadMatchingObjects(String table, String index, List<identifier274> indexValue, Int32 limit, Callback<List<identifier292>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier325, identifier330, PlayerIOError>(94, new identifier325
            {
                Table = table,
                Index = index,
                IndexValue = indexValue,
                Limit = limit,
            }, onSuccess == null ? null : new Callback<identifier330>((identifier330 result) => { onSuccess(result.Objects); }), onError);
        }

        /// <summary>
        /// The start and stop values are separate lists, sent in that order. Swapping the two
        /// arguments sends a different range.
        /// </summary>
        public List<identifier292> LoadIndexRange(String table, String index, List<identifier274> startIndexValue, List<identifier274> stopIndexValue, Int32 limit)
        {
            identifier339 output = this.Call<identifier333, identifier339, PlayerIOError>(97, new identifier333
            {
                identifier334 = table,
                identifier335 = index,
                identifier336 = startIndexValue,
                identifier337 = stopIndexValue,
                identifier338 = limit,
            });
            return output.identifier340;
        }

        public void LoadIndexRange(String table, String index, List<identifier274> startIndexValue, List<identifier274> stopIndexValue, Int32 limit, Callback<List<identifier292>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier333, identifier339, PlayerIOError>(97, new identifier333
            {
                identifier334 = table,
                identifier335 = index,
                identifier336 = startIndexValue,
                identifier337 = stopIndexValue,
                identifier338 = limit,
            }, onSuccess == null ? null : new Callback<identifier339>((identifier339 result) => { onSuccess(result.identifier340); }), onError);
        }

        /// <summary>
        /// Takes the same range arguments as LoadIndexRange except limit, so every entry in the
        /// range is addressed.
        /// </summary>
        public void DeleteIndexRange(String table, String index, List<identifier274> startIndexValue, List<identifier274> stopIndexValue)
        {
            this.Call<identifier342, identifier347, PlayerIOError>(100, new identifier342
            {
                identifier343 = table,
                identifier344 = index,
                identifier345 = startIndexValue,
                identifier346 = stopIndexValue,
            });
        }

        public void DeleteIndexRange(String table, String index, List<identifier274> startIndexValue, List<identifier274> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier342, identifier347, PlayerIOError>(100, new identifier342
            {
                identifier343 = table,
                identifier344 = index,
                identifier345 = startIndexValue,
                identifier346 = stopIndexValue,
            }, onSuccess == null ? null : new Callback<identifier347>((identifier347 result) => { onSuccess(); }), onError);
        }

        /// <summary>
        /// The argument message has no fields. An instance is still built because Call takes the
        /// args as a value of type A.
        /// </summary>
        public identifier292 LoadMyPlayerObject()
        {
            identifier350 output = this.Call<identifier349, identifier350, PlayerIOError>(103, new identifier349
            {
            });
            return output.identifier351;
        }

        public void LoadMyPlayerObject(Callback<identifier292> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier349, identifier350, PlayerIOError>(103, new identifier349
            {
            }, onSuccess == null ? null : new Callback<identifier350>((identifier350 result) => { onSuccess(result.identifier351); }), onError);
        }

        /// <summary>
        /// page and pageSize are unsigned, so negative values cannot be expressed. Zero is sent
        /// unchanged.
        /// </summary>
        public List<identifier359> PayVaultReadHistory(UInt32 page, UInt32 pageSize, String targetUserId)
        {
            identifier357 output = this.Call<identifier353, identifier357, PlayerIOError>(160, new identifier353
            {
                identifier354 = page,
                identifier355 = pageSize,
                identifier356 = targetUserId,
            });
            return output.identifier358;
        }

        public void PayVaultReadHistory(UInt32 page, UInt32 pageSize, String targetUserId, Callback<List<identifier359>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier353, identifier357, PlayerIOError>(160, new identifier353
            {
                identifier354 = page,
                identifier355 = pageSize,
                identifier356 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier357>((identifier357 result) => { onSuccess(result.identifier358); }), onError);
        }

        /// <summary>
        /// PayVaultRefresh, PayVaultConsume, PayVaultCredit, PayVaultDebit, PayVaultBuy and
        /// PayVaultGive all return identifier373. Each one reads it from a differently named field
        /// of its own output type, so the field must be changed along with the type.
        /// </summary>
        public identifier373 PayVaultRefresh(String lastVersion, String targetUserId)
        {
            identifier371 output = this.Call<identifier368, identifier371, PlayerIOError>(163, new identifier368
            {
                identifier369 = lastVersion,
                identifier370 = targetUserId,
            });
            return output.identifier372;
        }

        public void PayVaultRefresh(String lastVersion, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier368, identifier371, PlayerIOError>(163, new identifier368
            {
                identifier369 = lastVersion,
                identifier370 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier371>((identifier371 result) => { onSuccess(result.identifier372); }), onError);
        }

        public identifier373 PayVaultConsume(List<String> ids, String targetUserId)
        {
            identifier386 output = this.Call<identifier383, identifier386, PlayerIOError>(166, new identifier383
            {
                identifier384 = ids,
                identifier385 = targetUserId,
            });
            return output.identifier387;
        }

        public void PayVaultConsume(List<String> ids, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier383, identifier386, PlayerIOError>(166, new identifier383
            {
                identifier384 = ids,
                identifier385 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier386>((identifier386 result) => { onSuccess(result.identifier387); }), onError);
        }

        /// <summary>
        /// amount is unsigned, so the direction of the change comes from the operation id (169
        /// here, 172 in PayVaultDebit) and never from a sign. Zero is sent as given.
        /// </summary>
        public identifier373 PayVaultCredit(UInt32 amount, String reason, String targetUserId)
        {
            identifier393 output = this.Call<identifier389, identifier393, PlayerIOError>(169, new identifier389
            {
                identifier390 = amount,
                identifier391 = reason,
                identifier392 = targetUserId,
            });
            return output.identifier394;
        }

        public void PayVaultCredit(UInt32 amount, String reason, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier389, identifier393, PlayerIOError>(169, new identifier389
            {
                identifier390 = amount,
                identifier391 = reason,
                identifier392 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier393>((identifier393 result) => { onSuccess(result.identifier394); }), onError);
        }

        /// <summary>
        /// Operation id 172. Apart from the id and the message types, it mirrors PayVaultCredit
        /// field for field.
        /// </summary>
        public identifier373 PayVaultDebit(UInt32 amount, String reason, String targetUserId)
        {
            identifier400 output = this.Call<identifier396, identifier400, PlayerIOError>(172, new identifier396
            {
                identifier397 = amount,
                identifier398 = reason,
                identifier399 = targetUserId,
            });
            return output.identifier401;
        }

        public void PayVaultDebit(UInt32 amount, String reason, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier396, identifier400, PlayerIOError>(172, new identifier396
            {
                identifier397 = amount,
                identifier398 = reason,
                identifier399 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier400>((identifier400 result) => { onSuccess(result.identifier401); }), onError);
        }

        /// <summary>
        /// storeItems is sent as given, alongside the item list and the target user.
        /// </summary>
        public identifier373 PayVaultBuy(List<identifier407> items, Boolean storeItems, String targetUserId)
        {
            identifier410 output = this.Call<identifier403, identifier410, PlayerIOError>(175, new identifier403
            {
                identifier404 = items,
                identifier405 = storeItems,
                identifier406 = targetUserId,
            });
            return output.VaultContents;
        }

        public void PayVaultBuy(List<identifier407> items, Boolean storeItems, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier403, identifier410, PlayerIOError>(175, new identifier403
            {
                identifier404 = items,
                identifier405 = storeItems,
                identifier406 = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier410>((identifier410 result) => { onSuccess(result.VaultContents); }), onError);
        }

        public identifier373 PayVaultGive(List<identifier407> items, String targetUserId)
        {
            identifier416 output = this.Call<identifier413, identifier416, PlayerIOError>(178, new identifier413
            {
                Items = items,
                TargetUserId = targetUserId,
            });
            return output.VaultContents;
        }

        public void PayVaultGive(List<identifier407> items, String targetUserId, Callback<identifier373> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier413, identifier416, PlayerIOError>(178, new identifier413
            {
                Items = items,
                TargetUserId = targetUserId,
            }, onSuccess == null ? null : new Callback<identifier416>((identifier416 result) => { onSuccess(result.VaultContents); }), onError);
        }

        /// <summary>
        /// The purchase arguments are converted on the way out and the answer is converted back on
        /// the way in, in both forms. The caller therefore sees plain dictionaries only.
        /// </summary>
        public Dictionary<String, String> PayVaultPaymentInfo(String provider, Dictionary<String, String> purchaseArguments, List<identifier407> items)
        {
            identifier423 output = this.Call<identifier419, identifier423, PlayerIOError>(181, new identifier419
            {
                Provider = provider,
                PurchaseArguments = identifier29.Convert(purchaseArguments),
                Items = items,
            });
            return identifier29.Convert(output.ProviderArguments);
        }

        public void PayVaultPaymentInfo(String provider, Dictionary<String, String> purchaseArguments, List<identifier407> items, Callback<Dictionary<String, String>> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier419, identifier423, PlayerIOError>(181, new identifier419
            {
                Provider = provider,
                PurchaseArguments = identifier29.Convert(purchaseArguments),
                Items = items,
            }, onSuccess == null ? null : new Callback<identifier423>((identifier423 result) => { onSuccess(identifier29.Convert(result.ProviderArguments)); }), onError);
        }

        /// <summary>
        /// Returns the whole output message rather than a single field of it.
        /// </summary>
        public identifier429 PayVaultUsePaymentInfo(String provider, Dictionary<String, String> providerArguments)
        {
            identifier429 output = this.Call<identifier426, identifier429, PlayerIOError>(184, new identifier426
            {
                Provider = provider,
                ProviderArguments = identifier29.Convert(providerArguments),
            });
            return output;
        }

        public void PayVaultUsePaymentInfo(String provider, Dictionary<String, String> providerArguments, Callback<identifier429> onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier426, identifier429, PlayerIOError>(184, new identifier426
            {
                Provider = provider,
                ProviderArguments = identifier29.Convert(providerArguments),
            }, onSuccess == null ? null : new Callback<identifier429>((identifier429 result) => { onSuccess(result); }), onError);
        }

        /// <summary>
        /// count is unsigned and is sent as given, so zero is passed through unchanged.
        /// </summary>
        public void PartnerPayTrigger(String key, UInt32 count)
        {
            this.Call<identifier433, identifier436, PlayerIOError>(200, new identifier433
            {
                Key = key,
                Count = count,
            });
        }

        public void PartnerPayTrigger(String key, UInt32 count, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            this.Call<identifier433, identifier436, PlayerIOError>(200, new identifier433
            {
                Key = key,
                Count = count,
            }, onSuccess == null ? null : new Callback<identifier436>((identifier436 result) => { onSuccess(); }), onError);
        }
    }
}
