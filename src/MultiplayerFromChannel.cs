/*
 * Adapts a backend channel to the Multiplayer API and declares abstract HTTP and quick-connect
 * client APIs. Room calls are forwarded to the BackendChannel together with a flag that is true
 * when a DevelopmentServer is set. Join calls get a join key and a list of game server endpoints.
 * filterEndpoints then narrows that list, and connect tries the endpoints in order until one
 * works. The blocking overloads wait on the asynchronous connect through syncConnect. In Web and
 * QuickConnect, each overload without an error callback forwards to the full abstract overload
 * with a null errorCallback.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using System.Text;
namespace PlayerIOClient.Internal {
  /// <summary>
  /// Every room operation goes through the channel. Only the join paths (JoinRoom and
  /// CreateJoinRoom) go on to open a Connection, using this class's endpoint filtering and
  /// failover.
  /// </summary>
  internal class MultiplayerFromChannel : Multiplayer {
    /// <summary>
    /// This is the only backend the overrides talk to. It is set once by the constructor and never
    /// replaced.
    /// </summary>
    private BackendChannel channel;
    /// <summary>
    /// Each diagnostic message is sent only when this is non-null. Every use checks it first.
    /// </summary>
    private Action<string> debugChannel;

    public MultiplayerFromChannel(BackendChannel channel) : base() {
      this.channel = channel;
    }
    /// <summary>
    /// The final argument tells the backend whether a development server is configured, so it can
    /// treat the room accordingly. Every forwarding call here computes it the same way.
    /// </summary>
    public override string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData) {
  return channel.CreateRoom(
    roomId,
    roomType,
    visible,
    roomData,
    this.DevelopmentServer != null
  );
}

public override void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback, Callback<PlayerIOError> errorCallback) {
  channel.CreateRoom(
    roomId,
    roomType,
    visible,
    roomData,
    this.DevelopmentServer != null,
    successCallback,
    errorCallback
  );
}

public override Connection JoinRoom(string roomId, Dictionary<string, string> joinData) {
  // The join key and the endpoint list come back together. The key is passed unchanged to each
  // connection attempt.
  RPC.GetRoomJoinDataOutputMessage withEndpoints = channel.JoinRoom(
    roomId,
    joinData,
    this.DevelopmentServer != null
  );

  // Blocks the calling thread until one endpoint accepts or all have failed. If all fail, the last
  // error is thrown.
  return syncConnect(
    filterEndpoints(withEndpoints.Endpoints),
    withEndpoints.JoinKey,
    joinData
  );
}

public override void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
  channel.JoinRoom(
    roomId,
    joinData,
    this.DevelopmentServer != null,
    result => {
      // With no success callback, no connection is attempted at all. The backend join still
      // happens, and errorCallback still sees backend failures.
      if (successCallback != null) {
        connect(
          this.filterEndpoints(result.Endpoints),
          result.JoinKey,
          joinData,
          successCallback,
          errorCallback
        );
      }
    },
    errorCallback
  );
}

public override RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset) {
  // A null result from the channel becomes an empty array, so callers can iterate without a null
  // check.
  return channel.ListRooms(
    roomType,
    searchCriteria,
    resultLimit,
    resultOffset,
    this.DevelopmentServer != null
  ) ?? new RoomInfo[0];
}

public override void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback) {
  channel.ListRooms(
    roomType,
    searchCriteria,
    resultLimit,
    resultOffset,
    this.DevelopmentServer != null,
    rooms => {
      if (successCallback != null) {
        // The asynchronous path applies the same null-to-empty rule as the blocking ListRooms.
        successCallback(rooms ?? new RoomInfo[0]);
      }
    },
    errorCallback
  );
}

public override Connection CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData) {
  RPC.CreateJoinRoomOutputMessage withEndpoints = channel.CreateJoinRoom(
    roomId,
    roomType,
    visible,
    roomData,
    joinData,
    this.DevelopmentServer != null
  );

  // This is logged once the backend call returns and before any game server connection is tried.
  if (this.debugChannel != null) {
    this.debugChannel("got join room response from api server");
  }

  return syncConnect(
    filterEndpoints(withEndpoints.Endpoints),
    withEndpoints.JoinKey,
    joinData
  );
}

public override void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
  channel.CreateJoinRoom(
    roomId,
    roomType,
    visible,
    roomData,
    joinData,
    DevelopmentServer != null,
    result => {
      if (this.debugChannel != null) {
        this.debugChannel("got join room response from api server");
      }

      // As in JoinRoom, the room is created or joined on the backend even when successCallback is
      // null, but no game server connection follows.
      if (successCallback != null) {
        connect(
          this.filterEndpoints(result.Endpoints),
          result.JoinKey,
          joinData,
          successCallback,
          errorCallback
        );
      }
    },
    errorCallback
  );
}

/// <summary>
/// Turns the callback-based connect into a blocking call. The calling thread waits with no timeout
/// until one of the two callbacks runs.
/// </summary>
private Connection syncConnect(
  List<RPC.Endpoint> endpoints,
  string joinKey,
  Dictionary<string, string> joinData
) {
  using ManualResetEvent evt = new ManualResetEvent(false);
  PlayerIOError resultError = null;
  Connection resultConnection = null;

// Whichever callback runs stores its result before calling Set, so the value is visible once
// WaitOne returns.
connect(
    endpoints,
    joinKey,
    joinData,
    connection => {
      resultConnection = connection;
      evt.Set();
    },
    error => {
      resultError = error;
      evt.Set();
    }
  );

  // If connect or the Connection reports back synchronously on this same thread, the event is
  // already set and WaitOne returns at once.
  evt.WaitOne();

  if (resultConnection != null) {
    return resultConnection;
  }

  // This is reached only when the error callback ran. The PlayerIOError from the last endpoint
  // tried is thrown as the exception.
  throw resultError;
}

/// <summary>
/// Tries endpoints[0]; on failure removes it and recurses on the rest, so the list passed in is
/// consumed. An empty list, as a filter may return, goes straight to errorCallback.
/// With three endpoints where all fail, two entries are removed, the third is tried, and
/// errorCallback gets only the third error.
/// </summary>
private void connect(
  List<RPC.Endpoint> endpoints,
  string joinKey,
  Dictionary<string, string> joinData,
  Callback<Connection> successCallback,
  Callback<PlayerIOError> errorCallback
) {
  // Covers a development server or filter that leaves no endpoints. A synthetic GeneralError is
  // reported instead of indexing into an empty list.
  if (endpoints.Count == 0) {
    if (errorCallback != null) {
      fireCallback(errorCallback, new PlayerIOError(ErrorCode.GeneralError, "No game server endpoints to connect to"));
    }
    return;
  }

  if (this.debugChannel != null) {
    this.debugChannel("Connecting to: " + endpoints[0].Address + ":" + endpoints[0].Port);
  }

  // Each attempt uses the head of the list. The joinKey, joinData and UseSecureConnections setting
  // are the same on every attempt.
  new Connection(
    Converter.Convert(endpoints[0]),
    joinKey,
    joinData,
    connection => {
      fireCallback(successCallback, connection);
    },
    error => {
      // endpoints[0] is read before any removal, so the message names the endpoint that just
      // failed.
      if (this.debugChannel != null) {
        this.debugChannel(string.Format(
          "Error connecting to: {0}:{1} {2}",
          endpoints[0].Address,
          endpoints[0].Port,
          error.Message
        ));
      }

      // The recursion runs from the failure callback. Later endpoints are only tried after the
      // previous attempt has reported its error.
      if (endpoints.Count > 1) {
        endpoints.RemoveAt(0);

        connect(
          endpoints,
          joinKey,
          joinData,
          successCallback,
          errorCallback
        );
      } else {
        if (this.debugChannel != null) {
          this.debugChannel("No more endpoints to try, failing completely and calling errorCallback.");
        }

        if (errorCallback != null) {
          fireCallback(errorCallback, error);
        }
      }
    },
    UseSecureConnections
  );
}

/// <summary>
/// This is the single point through which results reach the caller's callbacks. It invokes the
/// callback directly on the current thread.
/// </summary>
private void fireCallback<T>(Callback<T> callback, T value) {
  callback(value);
}

/// <summary>
/// Changes the given list in place and returns that same list, so the caller's endpoint list from
/// the backend reply is overwritten.
/// </summary>
private List<RPC.Endpoint> filterEndpoints(List<RPC.Endpoint> endpoints) {
  // A development server overrides everything. For example, three backend endpoints become one
  // entry with the development server's address and port, and GameServerEndpointFilter is not
  // consulted.
  if (this.DevelopmentServer != null) {
    endpoints.Clear();

    endpoints.Add(new RPC.Endpoint {
      Address = DevelopmentServer.Address,
      Port = DevelopmentServer.Port,
    });

    return endpoints;
  }

  if (this.GameServerEndpointFilter != null) {
    // The filter works on ServerEndpoint values, so each RPC endpoint is copied into that form,
    // keeping the backend order.
    List<ServerEndpoint> prepared = new List<ServerEndpoint>(endpoints.Count);

    foreach (RPC.Endpoint e in endpoints) {
      prepared.Add(new ServerEndpoint(
        e.Address,
        e.Port
      ));
    }

    // The filter may reorder, drop or add endpoints. Its result fully decides both the order
    // connect tries and which endpoints it tries.
    List<ServerEndpoint> filtered = this.GameServerEndpointFilter(prepared);

    // The list is cleared and refilled from the filter's output. If the filter keeps one of three
    // endpoints, the list ends with just that one.
    endpoints.Clear();

    foreach (ServerEndpoint endpoint in filtered) {
      endpoints.Add(new RPC.Endpoint {
        Address = endpoint.Address,
        Port = endpoint.Port,
      });
    }

    return endpoints;
  }

  return endpoints;
}
}
}
namespace PlayerIOClient {
  /// <summary>
  /// This abstract HTTP client offers blocking and callback forms of GET and POST. POST takes its
  /// form fields as a string dictionary.
  /// </summary>
  public abstract class Web {
    public abstract HttpResponse Get(string url);

    public abstract void Get(string url, Callback<HttpResponse> successCallback);

    public abstract void Get(string url, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback);

    public abstract HttpResponse Post(string url, Dictionary<string, string> post);

    public abstract void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback);

    public abstract void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback);
  }

  /// <summary>
  /// Each operation has a blocking form, a success-only callback form, and a full callback form.
  /// The success-only form is implemented here by delegating to the full one.
  /// </summary>
  public abstract class QuickConnect {
    public abstract Client SimpleConnect(
      string gameId,
      string usernameOrEmail,
      string password,
      string[] playerInsightSegments
    );

    public void SimpleConnect(
      string gameId,
      string usernameOrEmail,
      string password,
      string[] playerInsightSegments,
      Callback<Client> successCallback
    ) {
      // A null errorCallback is passed, so how failures are handled is left to the concrete
      // SimpleConnect.
      SimpleConnect(gameId, usernameOrEmail, password, playerInsightSegments, successCallback, null);
    }

    public abstract void SimpleConnect(
      string gameId,
      string usernameOrEmail,
      string password,
      string[] playerInsightSegments,
      Callback<Client> successCallback,
      Callback<PlayerIOError> errorCallback
    );

    public abstract SimpleGetCaptchaOutput SimpleGetCaptcha(
      string gameId,
      int width,
      int height
    );

    public void SimpleGetCaptcha(
      string gameId,
      int width,
      int height,
      Callback<SimpleGetCaptchaOutput> successCallback
    ) {
      SimpleGetCaptcha(gameId, width, height, successCallback, null);
    }

    public abstract void SimpleGetCaptcha(
      string gameId,
      int width,
      int height,
      Callback<SimpleGetCaptchaOutput> successCallback,
      Callback<PlayerIOError> errorCallback
    );

    public abstract Client SimpleRegister(
      string gameId,
      string username,
      string password,
      string email,
      string captchaKey,
      string captchaValue,
      Dictionary<string, string> extraData,
      string partnerId,
      string[] playerInsightSegments
    );

    public void SimpleRegister(
      string gameId,
      string username,
      string password,
      string email,
      string captchaKey,
      string captchaValue,
      Dictionary<string, string> extraData,
      string partnerId,
      string[] playerInsightSegments,
      Callback<Client> successCallback
    ) {
      // This forwards with a null errorCallback. The full overload's error type here is
      // PlayerIORegistrationError rather than PlayerIOError.
      SimpleRegister(gameId,username,password, email, captchaKey,captchaValue, extraData, partnerId,playerInsightSegments, successCallback, null);
    }

    public abstract void SimpleRegister(
      string gameId,
      string username,
      string password,
      string email,
      string captchaKey,
      string captchaValue,
      Dictionary<string, string> extraData,
      string partnerId,
      string[] playerInsightSegments,
      Callback<Client> successCallback,
      Callback<PlayerIORegistrationError> errorCallback
    );

    public abstract void SimpleRecoverPassword(
      string gameId,
      string usernameOrEmail
    );

    public void SimpleRecoverPassword(
      string gameId,
      string usernameOrEmail,
      Callback successCallback
    ) {
      // The success callback takes no value, so it only signals completion. Errors are left to the
      // implementation via a null errorCallback.
      SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, null);
    }

    public abstract void SimpleRecoverPassword(
      string gameId,
      string usernameOrEmail,
      Callback successCallback,
      Callback<PlayerIOError> errorCallback
    );

    public abstract Client FacebookOAuthConnect(
      string gameId,
      string access_token,
      string partnerId,
      string[] playerInsightSegments
    );

    public void FacebookOAuthConnect(
      string gameId,
      string access_token,
      string partnerId,
      string[] playerInsightSegments,
      Callback<Client> successCallback
    ) {
      FacebookOAuthConnect(gameId, access_token, partnerId, playerInsightSegments, successCallback, null);
    }

    public abstract void FacebookOAuthConnect(
      string gameId,
      string access_token,
      string partnerId,
      string[] playerInsightSegments,
      Callback<Client> successCallback,
      Callback<PlayerIOError> errorCallback
    );

    public abstract Client KongregateConnect(
      string gameId,
      string userId,
      string gameAuthToken,
      string[] playerInsightSegments
    );

    public void KongregateConnect(
      string gameId,
      string userId,
      string gameAuthToken,
      string[] playerInsightSegments,
      Callback<Client> successCallback
    ) {
      KongregateConnect(gameId, userId, gameAuthToken, playerInsightSegments, successCallback, null);
    }

    public abstract void KongregateConnect(
      string gameId,
      string userId,
      string gameAuthToken,
      string[] playerInsightSegments,
      Callback<Client> successCallback,
      Callback<PlayerIOError> errorCallback
    );
  }
}
