/*
 * Implements the quick-connect operations by forwarding each call to a backend channel and turning
 * the reply into a Client. Each connect or register operation has a blocking form and a callback
 * form. The blocking form returns the client and lets any channel exception propagate. The
 * callback form builds the client inside the channel's success delegate. Insight segments pass
 * through PlayerInsightSegments.GetSegments, and each call also sends the client API and client
 * info from PlayerIO. Client construction is left to the delegate given at construction, so the
 * class holds no state beyond those two references.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    class QuickConnectFromChannel : QuickConnect
    {
        /// <summary>
        /// Channel that performs every request; it is set once by the constructor.
        /// </summary>
        BackendChannel channel;
        /// <summary>
        /// Factory that turns the game id and the fields of a connect or register reply into a
        /// Client.
        /// </summary>
        CreateClientDelegate createClient;

        public QuickConnectFromChannel(BackendChannel channel, CreateClientDelegate createClient)
        {
            this.channel = channel;
            this.createClient = createClient;
        }

        /// <summary>
        /// Blocking connect that waits for the channel's reply, then builds the client from its
        /// redirect map, token, user id, branding flag, partner id and insight state.
        /// </summary>
        public override Client SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments)
        {
            Protocol.AccountRegisterOutput r = channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, r.GameFSRedirectMap, r.Token, r.UserId, r.ShowBranding, r.PartnerId, r.PlayerInsightState);
        }

        /// <summary>
        /// The success callback is optional: when it is null, the reply is dropped and no client is
        /// built. Errors go to errorCallback exactly as the channel reports them.
        /// </summary>
        public override void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(),
                delegate(Protocol.AccountRegisterOutput result) {
                    if (successCallback != null)
                        successCallback(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, result.PartnerId, result.PlayerInsightState));
                }, errorCallback);
        }

        /// <summary>
        /// Copies only the captcha key and image url from the channel's reply into the public
        /// output type.
        /// </summary>
        public override SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height)
        {
            Serializer.CaptchaOutput r = channel.SimpleGetCaptcha(gameId, width, height);
            return new SimpleGetCaptchaOutput(r.CaptchaKey, r.CaptchaImageUrl);
        }

        /// <summary>
        /// Callback form of the captcha request; nothing is built when successCallback is null.
        /// </summary>
        public override void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleGetCaptcha(gameId, width, height, delegate(Serializer.CaptchaOutput result) {
                    if (successCallback != null)
                        successCallback(new SimpleGetCaptchaOutput(result.CaptchaKey, result.CaptchaImageUrl));
                } , errorCallback);
        }

        /// <summary>
        /// Registers an account and connects in one step. The channel receives extraData, partnerId
        /// and the captcha key and answer exactly as given.
        /// </summary>
        public override Client SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments)
        {
            TestClient.RegisterResponse r = channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, r.GameFSRedirectMap, r.Token, r.UserId, r.ShowBranding, r.PartnerId, r.PlayerInsightState);
        }

        /// <summary>
        /// Unlike the other callback forms, its error callback takes PlayerIORegistrationError
        /// rather than PlayerIOError.
        /// </summary>
        public override void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback)
        {
            channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(),
                delegate(TestClient.RegisterResponse result)
                {
                    if (successCallback != null)
                        successCallback(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, result.PartnerId, result.PlayerInsightState));
                }, errorCallback);
        }

        /// <summary>
        /// Forwards the request and returns nothing. No client is built, because a password
        /// recovery yields no session.
        /// </summary>
        public override void SimpleRecoverPassword(string gameId, string usernameOrEmail)
        {
            channel.SimpleRecoverPassword(gameId, usernameOrEmail);
        }

        /// <summary>
        /// Both callbacks go to the channel unchanged, so the channel decides how a null callback
        /// is handled.
        /// </summary>
        public override void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, errorCallback);
        }

        /// <summary>
        /// Takes the partner id from the Facebook reply rather than from the partnerId argument.
        /// </summary>
        public override Client FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments)
        {
            Serializer.FacebookOAuthConnectOutput result = channel.FacebookOAuthConnect(gameId, access_token, partnerId, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, result.PartnerId, result.PlayerInsightState);
        }

        public override void FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.FacebookOAuthConnect(gameId, access_token, partnerId, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), delegate(Serializer.FacebookOAuthConnectOutput result)
            {
                if (successCallback != null)
                    successCallback(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, result.PartnerId, result.PlayerInsightState));
            }, errorCallback);
        }

        public override Client KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments)
        {
            TestClient.LoginResponse result = channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            // The client's partner id is always null on this path; any partner field in the
            // Kongregate reply is not read.
            return createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, null, result.PlayerInsightState);
        }

        /// <summary>
        /// Like the blocking form, this builds the client with a null partner id.
        /// </summary>
        public override void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightSegments.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), delegate(TestClient.LoginResponse result) {
                if (successCallback != null)
                    successCallback(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding, null, result.PlayerInsightState));
            }, errorCallback);
        }
    }
}
