/*
 * Covers logging in through QuickConnect and the channel: register then connect by name or email,
 * per-client tokens and logout, password and unknown-user errors, per-field registration errors,
 * captcha and recovery, and the third-party sign-in routes. Names come from fresh GUIDs so runs
 * don't collide.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

[Collection("stand-in")]
public class LoginTests {
    const string Game = "game-1";

    static string NewName() {
        return "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>
    /// Turns a callback pair into a task that must finish within ten seconds. An error callback
    /// faults the task, so reading Result throws an AggregateException wrapping the PlayerIOError;
    /// the unknown-user check depends on this.
    /// </summary>
    static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
        var done = new TaskCompletionSource<T>();
        call(value => done.SetResult(value), error => done.SetException(error));
        Assert.True(done.Task.Wait(10000));
        return done.Task.Result;
    }

    [Fact]
    public void RegisterThenConnectGivesTheUsersClient() {
        string name = NewName();
        Client registered = PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", name + "@example.com", null, null, null, null, null);
        Client connected = Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect(Game, name, "secret", null, ok, fail));

        Assert.Equal(registered.ConnectUserId, connected.ConnectUserId);
        Assert.Contains(name, connected.ConnectUserId);
        // Because the registration gave an email, connecting with the email in place of the name
        // reaches the same user.
        Assert.Equal(connected.ConnectUserId, PlayerIO.QuickConnect.SimpleConnect(Game, name + "@example.com", "secret", null).ConnectUserId);

        // Each Client holds its own token: one's Logout leaves the other logged in.
        Client other = PlayerIO.QuickConnect.KongregateConnect(Game, "k" + name, "auth", null);
        connected.Logout();
        // The other client can still list rooms (none of type "none"), while the logged-out one is
        // refused.
        Assert.Empty(other.Multiplayer.ListRooms("none", null, 0, 0));
        Assert.Equal("Not logged in", Assert.Throws<PlayerIOError>(() => connected.Multiplayer.ListRooms("none", null, 0, 0)).Message);

        // A game's own channel, made with the one-argument constructor, logs in and keeps the token.
        var channel = new BackendChannel.HttpChannel(PlayerIO.ApiEndpoint);
        // SimpleConnect's returned token and the channel's Token property must be the same string.
        Assert.Equal(channel.SimpleConnect(Game, name, "secret", null, "csharp", null).Token, channel.Token);
    }

    [Fact]
    public void WrongPasswordAndUnknownUserAreRefused() {
        string name = NewName();
        PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", null, null, null, null, null, null);

        // The blocking overload throws the PlayerIOError directly; the async overload below
        // reaches it only through Wait's AggregateException.
        var wrong = Assert.Throws<PlayerIOError>(() => PlayerIO.QuickConnect.SimpleConnect(Game, name, "guess", null));
        Assert.Equal(ErrorCode.GeneralError, wrong.ErrorCode);
        Assert.Equal("Wrong password", wrong.Message);

        var unknown = Assert.Throws<AggregateException>(() => Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect(Game, "nobody" + name, "secret", null, ok, fail)));
        Assert.Equal("Unknown user: nobody" + name, unknown.InnerException.Message);
    }

    [Fact]
    public void TakenUserNameGivesRegistrationError() {
        string name = NewName();
        PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", null, null, null, null, null, null);

        // Errors are reported per field and together: the taken name and the empty password both
        // show up, and the email error stays null because no email was given.
        var blocking = Assert.Throws<PlayerIORegistrationError>(() => PlayerIO.QuickConnect.SimpleRegister(Game, name, "", null, null, null, null, null, null));
        Assert.Equal("The username is taken", blocking.UsernameError);
        Assert.Equal("A password is required", blocking.PasswordError);
        Assert.Null(blocking.EmailError);

        var done = new TaskCompletionSource<PlayerIORegistrationError>();
        // Success sets null, so a registration that wrongly succeeded would fail at the next lines
        // instead of passing.
        PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", null, null, null, null, null, null, client => done.SetResult(null), error => done.SetResult(error));
        Assert.True(done.Task.Wait(10000));
        Assert.Equal("The username is taken", done.Task.Result.UsernameError);
    }

    [Fact]
    public void CaptchaRecoveryAndSignInProvidersGiveTheirResults() {
        SimpleGetCaptchaOutput captcha = PlayerIO.QuickConnect.SimpleGetCaptcha(Game, 100, 50);
        Assert.False(string.IsNullOrEmpty(captcha.CaptchaKey));
        Assert.Contains("width=100", captcha.CaptchaImageUrl);
        string name = NewName();
        var wrong = Assert.Throws<PlayerIORegistrationError>(() => PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", null, captcha.CaptchaKey, "wrong", null, null, null));
        Assert.Equal("Wrong captcha", wrong.CaptchaError);
        // The test uses the body fetched from the captcha image URL as the correct answer.
        string value = new HttpClient().GetStringAsync(captcha.CaptchaImageUrl).Result;
        PlayerIO.QuickConnect.SimpleRegister(Game, name, "secret", name + "@example.com", captcha.CaptchaKey, value, null, null, null);
        PlayerIO.QuickConnect.SimpleRecoverPassword(Game, name);

        // Each sign-in route is expected to yield its prefix joined to the id it was given, e.g.
        // "token1" gives "fbtoken1" and "u1" gives "authu1".
        Assert.Equal("fbtoken1", PlayerIO.QuickConnect.FacebookOAuthConnect(Game, "token1", null, null).ConnectUserId);
        Assert.Equal("kongk1", Wait<Client>((ok, fail) => PlayerIO.QuickConnect.KongregateConnect(Game, "k1", "auth", null, ok, fail)).ConnectUserId);
        var arguments = new Dictionary<string, string> { { "userId", "u1" }, { "auth", "signed" } };
        Assert.Equal("authu1", PlayerIO.Authenticate(Game, "public", arguments, null).ConnectUserId);
        Assert.Equal("connectu2", PlayerIO.GetChannel().Connect(Game, "public", "u2", "signed", null, null, "csharp", null).UserId);
    }
}
