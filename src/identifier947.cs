using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Each login or registration result is turned into a Client through the createClient delegate,
    /// using the same game id that was sent.
    /// </summary>
    class identifier947 : QuickConnect
    {
        identifier142 channel;
        identifier946 createClient;

        public identifier947(identifier142 channel, identifier946 createClient)
        {
            this.channel = channel;
            this.createClient = createClient;
        }

        public override Client SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments)
        {
            // Every connect call sends the parsed insight segments together with the client API
            // and client info.
            identifier142.identifier624 r = channel.SimpleConnect(gameId, usernameOrEmail, password, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, r.identifier628, r.identifier625, r.identifier626, r.identifier627, r.identifier629, r.identifier630);
        }

        public override void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleConnect(gameId, usernameOrEmail, password, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(),
                delegate(identifier142.identifier624 result) {
                    // When no success callback is given, the result is dropped and no Client is
                    // created.
                    if (successCallback != null)
                        successCallback(createClient(gameId, result.identifier628, result.identifier625, result.identifier626, result.identifier627, result.identifier629, result.identifier630));
                }, errorCallback);
        }

        /// <summary>
        /// The blocking form returns the two captcha fields from the result as a
        /// SimpleGetCaptchaOutput.
        /// </summary>
        public override SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height)
        {
            identifier142.identifier682 r = channel.SimpleGetCaptcha(gameId, width, height);
            return new SimpleGetCaptchaOutput(r.identifier683, r.identifier684);
        }

        public override void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleGetCaptcha(gameId, width, height, delegate(identifier142.identifier682 result) {
                    if (successCallback != null)
                        successCallback(new SimpleGetCaptchaOutput(result.identifier683, result.identifier684));
                } , errorCallback);
        }

        public override Client SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments)
        {
            identifier142.identifier644 r = channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, r.identifier648, r.identifier645, r.identifier646, r.identifier647, r.identifier649, r.identifier650);
        }

        /// <summary>
        /// The error callback here takes PlayerIORegistrationError, unlike the other asynchronous
        /// methods, which take PlayerIOError.
        /// </summary>
        public override void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback)
        {
            channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(),
                delegate(identifier142.identifier644 result)
                {
                    if (successCallback != null)
                        successCallback(createClient(gameId, result.identifier648, result.identifier645, result.identifier646, result.identifier647, result.identifier649, result.identifier650));
                }, errorCallback);
        }

        public override void SimpleRecoverPassword(string gameId, string usernameOrEmail)
        {
            channel.SimpleRecoverPassword(gameId, usernameOrEmail);
        }

        /// <summary>
        /// The callbacks are passed to the channel unchanged, since this call yields no Client.
        /// </summary>
        public override void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, errorCallback);
        }

        public override Client FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments)
        {
            identifier142.identifier693 result = channel.FacebookOAuthConnect(gameId, access_token, partnerId, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            return createClient(gameId, result.identifier697, result.identifier694, result.identifier695, result.identifier696, result.identifier699, result.identifier700);
        }

        public override void FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            channel.FacebookOAuthConnect(gameId, access_token, partnerId, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), delegate(identifier142.identifier693 result)
            {
                if (successCallback != null)
                    successCallback(createClient(gameId, result.identifier697, result.identifier694, result.identifier695, result.identifier696, result.identifier699, result.identifier700));
            }, errorCallback);
        }

        public override Client KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments)
        {
            identifier142.identifier671 result = channel.KongregateConnect(gameId, userId, gameAuthToken, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
            // Kongregate results fill only five of the six client fields, so null is passed in the
            // fifth position.
            return createClient(gameId, result.identifier675, result.identifier672, result.identifier673, result.identifier674, null, result.identifier676);
        }

        public override void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Uses the same field mapping as the blocking form, with null in the fifth position.
            channel.KongregateConnect(gameId, userId, gameAuthToken, identifier73.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), delegate(identifier142.identifier671 result) {
                if (successCallback != null)
                    successCallback(createClient(gameId, result.identifier675, result.identifier672, result.identifier673, result.identifier674, null, result.identifier676));
            }, errorCallback);
        }
    }
}
