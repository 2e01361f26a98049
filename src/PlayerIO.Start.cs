/*
 * Keeps the API address in static state, with one shared channel made lazily for logins, and turns
 * a login's reply into a Client. Authenticate sends the game id, connection id, arguments,
 * segments, client API name, client info and play codes through the shared channel. createClient
 * then makes a new channel to the same address that carries the returned token, and wraps it in
 * ChannelClient. QuickConnect is given createClient, so its logins produce the same kind of
 * client.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// The start: the one channel to the API, and the logins that give a Client.
    /// </summary>
    public abstract partial class PlayerIO
    {
        private static string apiEndpoint;
        /// <summary>
        /// Shared by every login call and created on first use by GetChannel.
        /// </summary>
        private static BackendChannel channel;

        /// <summary>
        /// The address of the backend's HTTP API, e.g. "http://127.0.0.1:8080/api". Nothing is
        /// called before it is set.
        /// </summary>
        public static string ApiEndpoint
        {
            get { return apiEndpoint; }
            set
            {
                apiEndpoint = value;
                // Points an already created shared channel at the new address; channels that
                // createClient has already made keep their old one.
                if (channel != null) channel.EndpointUrl = value;
            }
        }

        internal static BackendChannel GetChannel()
        {
            // The first call creates the channel with the current address and an empty dictionary,
            // and later calls return that same instance.
            return channel ?? (channel = new BackendChannel.HttpChannel(apiEndpoint, new Dictionary<string, string>()));
        }

        internal static string GetClientAPI()
        {
            return "csharp";
        }

        internal static Dictionary<string, string> GetClientInfo()
        {
            return new Dictionary<string, string>();
        }

        public static QuickConnect QuickConnect
        {
            get { return new QuickConnectFromChannel(GetChannel(), createClient); }
        }

        public static Client Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, string[] playerInsightSegments)
        {
            // PlayerInsightSegments turns a null segment array into an empty list.
            PlayerIOChannel.AuthenticateOutput r = GetChannel().Authenticate(gameId, connectionId, authenticationArguments, PlayerInsightSegments.GetSegments(playerInsightSegments), GetClientAPI(), GetClientInfo(), PlayCodes.GetPlayCodes());
            // The reply's token, user id and branding flag go to createClient, and partnerId is
            // null on this path.
            return createClient(gameId, r.GameFSRedirectMap, r.Token, r.UserId, r.ShowBranding, null, r.PlayerInsightState);
        }

        private static Client createClient(string gameId, string gameFSRedirectMap, string token, string userId, bool showBranding, string partnerId, BackendChannel.PlayerInsightState playerInsightState)
        {
            // Each client gets its own new channel, so its token stays apart from the shared login
            // channel and from other clients.
            BackendChannel channel = new BackendChannel.HttpChannel(apiEndpoint);
            channel.Token = token;
            return new ChannelClient(channel, userId, showBranding);
        }

        /// <summary>
        /// A logged-in client: its services all go through a channel of its own that carries its token.
        /// </summary>
        private class ChannelClient : Client
        {
            private BackendChannel channel;
            private string userId;
            private bool showBranding;

            public ChannelClient(BackendChannel channel, string userId, bool showBranding)
            {
                this.channel = channel;
                this.userId = userId;
                this.showBranding = showBranding;
            }

            public override string ConnectUserId { get { return userId; } }
            public override bool ShowBranding { get { return showBranding; } }

            public override void Logout()
            {
                // Logout only clears the token, and services already created keep this same
                // channel.
                channel.Token = null;
            }

            /// <summary>
            /// Multiplayer and ErrorLog share this client's channel and so its token, while the
            /// other services are built without it.
            /// </summary>
            protected override Multiplayer CreateMultiplayer() { return new MultiplayerFromChannel(channel); }
            protected override Web CreateWeb() { return new WebFromWebRequest(); }
            protected override ErrorLog CreateErrorLog() { return new ErrorLogFromChannel(channel, GetClientAPI()); }
            protected override BigDB CreateBigDB() { return new BigDB(); }
            protected override GameFS CreateGameFS() { return new GameFS(); }
            protected override PayVault CreatePayVault() { return new PayVault(); }
            protected override PlayerInsight CreatePlayerInsight() { return new PlayerInsight(); }
            protected override GameRequests CreateGameRequests() { return new GameRequests(); }
            protected override Achievements CreateAchievements() { return new Achievements(); }
            protected override Yahoo CreateYahoo() { return new Yahoo(); }
            protected override OneScore CreateOneScore() { return new OneScore(); }
        }
    }

    /// <summary>
    /// Makes the Client for a login's result.
    /// </summary>
    internal delegate Client CreateClientDelegate(string gameId, string gameFSRedirectMap, string token, string userId, bool showBranding, string partnerId, BackendChannel.PlayerInsightState playerInsightState);

    internal static class PlayerInsightSegments
    {
        public static List<string> GetSegments(string[] playerInsightSegments)
        {
            // Copies the array into a new list, and null gives an empty list.
            return playerInsightSegments == null ? new List<string>() : new List<string>(playerInsightSegments);
        }
    }
}
