// Stand-in for the game backend: users, their tokens and the logins. The sign-in providers
// (Facebook, Kongregate, Steam, a game's own authentication) are plain stand-ins: their token is
// accepted when it is not empty, and names the user. A captcha's picture is its value as plain text.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private class User
        {
            public string UserId, Username, Password, Email;
        }

        private readonly Dictionary<string, User> usersByName = new Dictionary<string, User>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        // Each captcha key's value, until a registration uses it.
        private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();

        private void addAccounts()
        {
            on<BackendChannel.PublicKeyMessage, BackendChannel.UserInfoMessage>(10, (me, r) => {
                string userId = signIn("connect", r.UserId, r.Auth);
                return new BackendChannel.UserInfoMessage { Token = replyToken, UserId = userId, PartnerId = r.PartnerId };
            });
            on<PlayerIOChannel.AuthenticateArgs, PlayerIOChannel.AuthenticateOutput>(13, (me, r) => {
                Dictionary<string, string> args = new Dictionary<string, string>();
                if (r.AuthenticationArguments != null) foreach (var pair in r.AuthenticationArguments) args[pair.Key] = pair.Value;
                string userId, auth;
                args.TryGetValue("userId", out userId);
                args.TryGetValue("auth", out auth);
                userId = signIn("auth", userId, auth);
                return new PlayerIOChannel.AuthenticateOutput { Token = replyToken, UserId = userId, NewPlayCodes = r.PlayCodes };
            });
            on<Protocol.AccountRegisterInput, Protocol.AccountRegisterOutput>(400, (me, r) => {
                User user = findUser(r.UsernameOrEmail);
                if (user == null) throw new StandInError(GeneralError, "Unknown user: " + r.UsernameOrEmail);
                if (user.Password != r.Password) throw new StandInError(GeneralError, "Wrong password");
                return new Protocol.AccountRegisterOutput { Token = issueToken(user.UserId), UserId = user.UserId };
            });
            on<Protocol.UserRegisterInput, TestClient.RegisterResponse>(403, (me, r) => {
                RegistrationError error = new RegistrationError("Registration failed");
                if (string.IsNullOrEmpty(r.Username)) error.UsernameError = "A username is required";
                else if (usersByName.ContainsKey(r.Username)) error.UsernameError = "The username is taken";
                if (string.IsNullOrEmpty(r.Password)) error.PasswordError = "A password is required";
                string captcha;
                if (r.CaptchaKey != null && (!captchas.TryGetValue(r.CaptchaKey, out captcha) || captcha != r.CaptchaValue)) error.CaptchaError = "Wrong captcha";
                if (error.UsernameError != null || error.PasswordError != null || error.CaptchaError != null) throw error;
                if (r.CaptchaKey != null) captchas.Remove(r.CaptchaKey);
                User user = new User { UserId = "simple" + r.Username, Username = r.Username, Password = r.Password, Email = r.Email };
                usersByName[user.Username] = user;
                return new TestClient.RegisterResponse { Token = issueToken(user.UserId), UserId = user.UserId, PartnerId = r.PartnerId };
            });
            on<TestClient.PingRequest, TestClient.EmptyResponse>(406, (me, r) => {
                User user = findUser(r.UsernameOrEmail);
                if (user == null || string.IsNullOrEmpty(user.Email)) throw new StandInError(GeneralError, "No user with an email: " + r.UsernameOrEmail);
                return new TestClient.EmptyResponse();
            });
            on<TestClient.LoginRequest, TestClient.LoginResponse>(412, (me, r) => {
                string userId = signIn("kong", r.UserId, r.GameAuthToken);
                return new TestClient.LoginResponse { Token = replyToken, UserId = userId };
            });
            on<TestClient.LoadMatchmakingStatsRequest, Serializer.CaptchaOutput>(415, (me, r) => {
                string key = Guid.NewGuid().ToString("N");
                captchas[key] = Guid.NewGuid().ToString("N").Substring(0, 6);
                return new Serializer.CaptchaOutput { CaptchaKey = key, CaptchaImageUrl = ApiEndpoint + "/captcha/" + key + "?width=" + r.Width + "&height=" + r.Height };
            });
            on<Serializer.FacebookOAuthConnectArgs, Serializer.FacebookOAuthConnectOutput>(418, (me, r) => {
                // The access token is used as both the Facebook user id and the name that is
                // signed in, so each distinct token becomes its own user. The real service would
                // instead resolve the user from the token through Facebook.
                string userId = signIn("fb", r.AccessToken, r.AccessToken);
                return new Serializer.FacebookOAuthConnectOutput { Token = replyToken, UserId = userId, FacebookUserId = r.AccessToken, PartnerId = r.PartnerId };
            });
            on<Serializer.SteamConnectArgs, Serializer.SteamConnectOutput>(421, (me, r) => {
                string userId = signIn("steam", r.SteamSessionTicket, r.SteamSessionTicket);
                return new Serializer.SteamConnectOutput { Token = replyToken, UserId = userId };
            });
        }

        /// <summary>
        /// A GET of a captcha's image URL gets its value as plain text, standing in for the picture;
        /// any other GET is not found.
        /// </summary>
        private void answerCaptchaImage(HttpListenerContext context, string key)
        {
            string value;
            lock (state) captchas.TryGetValue(key, out value);
            if (!context.Request.Url.AbsolutePath.EndsWith("/captcha/" + key)) value = null;
            if (value == null) context.Response.StatusCode = (int)HttpStatusCode.NotFound;
            byte[] text = Encoding.UTF8.GetBytes(value ?? "Not found");
            context.Response.ContentType = "text/plain";
            context.Response.OutputStream.Write(text, 0, text.Length);
            context.Response.Close();
        }

        private User findUser(string usernameOrEmail)
        {
            User user;
            if (usernameOrEmail != null && usersByName.TryGetValue(usernameOrEmail, out user)) return user;
            foreach (User other in usersByName.Values) {
                if (other.Email != null && other.Email == usernameOrEmail) return other;
            }
            return null;
        }

        /// <summary>
        /// A provider's sign-in: the user is named by the provider, and the token is accepted when
        /// it is not empty.
        /// </summary>
        private string signIn(string provider, string name, string token)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(token)) throw new StandInError(GeneralError, "Empty sign-in token");
            string userId = provider + name;
            issueToken(userId);
            return userId;
        }

        private string issueToken(string userId)
        {
            replyToken = Guid.NewGuid().ToString("N");
            tokens[replyToken] = userId;
            return replyToken;
        }

        private string userOf(string token)
        {
            string userId;
            return token != null && tokens.TryGetValue(token, out userId) ? userId : null;
        }
    }
}
