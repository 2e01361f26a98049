/*
 * Calls the backend channel's service methods directly against the shared backend: notification
 * endpoints, game requests, achievements, player insight, scores, Steam and secure login info,
 * development server cluster calls and social profiles. The channel acts as whichever user logged
 * in last, so the order of LogIn calls inside a test decides whose data each call reads or
 * changes. Several refresh calls take a version and return null collections when nothing has
 * changed since that version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;
using Xunit;
using static PlayerIOClient.Internal.BackendChannel;

[Collection("stand-in")]
public class ServiceTests {
    const string Game = "game-1";
    readonly string apiEndpoint;

    public ServiceTests(StandInFixture fixture) {
        apiEndpoint = fixture.StandIn.ApiEndpoint;
    }

    /// <summary>
    /// Fetched at each use instead of being stored in a field.
    /// </summary>
    static BackendChannel Channel { get { return PlayerIO.GetChannel(); } }

    // Registers a new user, which logs it in; its name is also its password.
    static string NewUser() {
        string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
        PlayerIO.QuickConnect.SimpleRegister(Game, name, name, null, null, null, null, null, null);
        return name;
    }

    static string LogIn(string name) {
        // SimpleConnect with the name as password logs that user in again and returns the id the
        // other calls use for the user.
        return PlayerIO.QuickConnect.SimpleConnect(Game, name, name, null).ConnectUserId;
    }

    [Fact]
    public void NotificationEndpointsAreRegisteredToggledAndDeleted() {
        string me = LogIn(NewUser());
        var email = new List<PushNotificationEndpointRef> { new PushNotificationEndpointRef { Type = "email", Identifier = "me@example.com" } };
        var send = new List<PlayerIOChannel.NotificationInstruction> { new PlayerIOChannel.NotificationInstruction { Recipient = me, EndpointType = "email" } };

        // The returned Version is what later calls pass to say which state they have already seen.
        var registered = Channel.NotificationsRegisterEndpoints(null, new List<PlayerIOChannel.Endpoint> { new PlayerIOChannel.Endpoint { Type = "email", Identifier = "me@example.com", Enabled = true } });
        Assert.True(Assert.Single(registered.Endpoints).Enabled);
        // Refreshing with the version just received gives null Endpoints, as nothing changed
        // since; after the toggle, a refresh with the same version returns the changed endpoint.
        Assert.Null(Channel.NotificationsRefresh(registered.Version).Endpoints);
        Channel.NotificationsSend(send);

        var toggled = Channel.NotificationsToggleEndpoints(registered.Version, email, false);
        Assert.False(Assert.Single(Channel.NotificationsRefresh(registered.Version).Endpoints).Enabled);

        Channel.NotificationsDeleteEndpoints(toggled.Version, email);
        // A null version asks for everything, and after the delete there is nothing, again shown
        // as null.
        Assert.Null(Channel.NotificationsRefresh(null).Endpoints);
    }

    [Fact]
    public void GameRequestSentToAnotherUserIsRefreshedAndDeletedByThatUser() {
        string recipientName = NewUser();
        string recipient = LogIn(recipientName);
        string sender = LogIn(NewUser());
        // Sent both to the recipient's user id and to a play code; when the recipient refreshes
        // with that code, the code counts as new and its request joins the one sent by id, giving
        // two.
        Channel.GameRequestsSend("invite", new Dictionary<string, string> { { "level", "3" } }, new List<string> { recipient, "playcode1" });

        // Logging in as the recipient again switches the channel to that user.
        LogIn(recipientName);
        var refreshed = Channel.GameRequestsRefresh(new List<string> { "playcode1", "playcode2" });
        Assert.Equal(new[] { "playcode1" }, refreshed.NewPlayCodes);
        Assert.Equal(2, refreshed.Requests.Count);
        Assert.All(refreshed.Requests, r => Assert.Equal(sender, r.SenderUserId));
        Assert.Equal("3", Assert.Single(refreshed.Requests[0].Data).Value);

        // Deleting the first request returns what is left, which is only the second.
        var left = Channel.GameRequestsDelete(new List<string> { refreshed.Requests[0].Id });
        Assert.Equal(refreshed.Requests[1].Id, Assert.Single(left.Requests).Id);
    }

    [Fact]
    public void AchievementProgressIsSetAddedMaxedAndCompleted() {
        string me = LogIn(NewUser());

        Assert.Equal(4u, Channel.AchievementsProgressSet("collector", 4).Achievement.Progress);
        Assert.Equal(7u, Channel.AchievementsProgressAdd("collector", 3).Achievement.Progress);
        // Set to 4, add 3 gives 7, and max with 5 keeps 7 because max only ever raises progress.
        Assert.Equal(7u, Channel.AchievementsProgressMax("collector", 5).Achievement.Progress);
        var completed = Channel.AchievementsProgressComplete("collector");
        Assert.True(completed.CompletedNow);
        // Completing raises progress to 10, and CompletedNow marks that this call did it.
        Assert.Equal(10u, completed.Achievement.Progress);

        var refreshed = Channel.AchievementsRefresh(null);
        Assert.Equal(10u, refreshed.Achievements.Single(a => a.Identifier == "collector").Progress);
        // Same version rule as for notifications: refreshing with the version just received gives
        // null.
        Assert.Null(Channel.AchievementsRefresh(refreshed.Version).Achievements);
        var loaded = Assert.Single(Channel.AchievementsLoad(new List<string> { me }));
        Assert.Equal(10u, loaded.Achievements.Single(a => a.Identifier == "collector").Progress);
    }

    [Fact]
    public void PlayerInsightSegmentsAreSetThenRefreshed() {
        string firstName = NewUser();
        LogIn(firstName);
        // Count taken with only the first user logged in, to compare against after a second login.
        int online = Channel.PlayerInsightRefresh().PlayersOnline;

        LogIn(NewUser());
        // The second login adds one online player; segments go in as "key:value" strings and come
        // back split into a key and a value.
        Assert.Equal(online + 1, Channel.PlayerInsightSetSegments(new List<string> { "level:3" }).PlayersOnline);
        var segment = Assert.Single(Channel.PlayerInsightRefresh().Segments);
        Assert.Equal("level", segment.Key);
        Assert.Equal("3", segment.Value);
        Channel.PlayerInsightTrackEvents(new List<PlayerIOServer.Event> { new PlayerIOServer.Event { Type = "win", Value = 1 } });
        Channel.PlayerInsightTrackExternalPayment("gold", 5);
        Channel.PlayerInsightSessionKeepAlive();
        Channel.PlayerInsightSessionStop();

        LogIn(firstName);
        // Stopping the second user's session and logging the first user in again brings the count
        // back to where it started.
        Assert.Equal(online, Channel.PlayerInsightRefresh().PlayersOnline);
    }

    [Fact]
    public void ScoresAreSetAddedLoadedAndRefreshed() {
        string first = LogIn(NewUser());
        // Set returns the stored score, and Add adds to it: 50 + 25 = 75.
        Assert.Equal(50, Channel.OneScoreSet(50).Score);
        Assert.Equal(75, Channel.OneScoreAdd(25).Score);
        string second = LogIn(NewUser());
        Channel.OneScoreSet(100);

        var loaded = Channel.OneScoreLoad(new List<string> { first, second });
        // Scores come back in the order of the requested ids; the second user's 100 beats the
        // first's 75, so its TopRank is one lower.
        Assert.Equal(new[] { first, second }, loaded.Select(s => s.UserId));
        Assert.Equal(75, loaded[0].Score);
        Assert.Equal(loaded[0].TopRank - 1, loaded[1].TopRank);
        Assert.Equal(100, Channel.OneScoreRefresh().Score);
    }

    [Fact]
    public void SteamSignInAndSecureLoginInfo() {
        Assert.Equal("steamticket1", Channel.SteamConnect(Game, "app", "ticket1", null, "csharp", null).UserId);
        var first = Channel.SimpleUserGetSecureLoginInfo();
        var second = Channel.SimpleUserGetSecureLoginInfo();
        // Two calls share one public key but must get different nonces.
        Assert.Equal(first.PublicKey, second.PublicKey);
        Assert.NotEqual(first.Nonce, second.Nonce);
    }

    [Fact]
    public void DevelopmentServerJoinsTheClusterWithTheKeyOfItsLogin() {
        string name = NewUser();
        // DevServerLogin with the name as password returns a cluster access key that JoinCluster
        // accepts.
        var login = Channel.DevServerLogin(name, name);
        Assert.Equal(name, login.Username);

        var joined = Channel.JoinCluster(login.ClusterAccessKey, true, new List<int> { 8184 }, "machine", "1.0", "machine1", "os", "cpu", 4, 8, 64, 3000, 8192, 2400);
        Assert.Equal(new[] { apiEndpoint }, joined.APIEndpoints);
        Assert.Equal(new[] { apiEndpoint }, Channel.ServerHeartbeat(joined.InstanceId, 1, 1, 10, 5, 100, 1000, 900, null, null, 0, 0, 0, 0, 0, 0, 0).APIEndpoints);
        // The port list given to JoinCluster comes back for the same machine name.
        Assert.Equal(new[] { 8184 }, Channel.GetServerInfo("machine1"));
        // The assembly URL is the API endpoint, a gamecode path and the code name.
        Assert.Equal(new[] { apiEndpoint + "/gamecode/code1" }, Channel.GetGameAssemblyUrl(login.ClusterAccessKey, "code1", "machine1"));
        Assert.StartsWith("Online", Channel.WebserviceOnlineTest());
    }

    [Fact]
    public void SocialProfilesShowFriendsMadeByInvitations() {
        string friendName = NewUser();
        string friend = LogIn(friendName);
        string me = LogIn(NewUser());
        // Recording that the current user was invited by friend makes the two friends, as
        // SocialRefresh then shows.
        Channel.PlayerInsightTrackInvitedBy(friend, null);

        var social = Channel.SocialRefresh();
        Assert.Equal(me, social.MyProfile.UserId);
        Assert.Equal(friend, Assert.Single(social.Friends).UserId);
        Assert.Equal(new[] { friendName }, Channel.SocialLoadProfiles(new List<string> { friend }).Select(p => p.DisplayName));
    }
}
