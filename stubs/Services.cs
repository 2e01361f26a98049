// Stand-in for the game backend: the service operations of a logged-in game (push notifications,
// game requests, achievements, player insight, leaderboard scores, secure-login info, social
// profiles). All state is kept in memory, per user. Set up plainly in this stand-in:
// - the achievements that exist are those in achievementGoals (id and progress goal);
// - the secure-login public key is random bytes made when the stand-in starts;
// - a game request recipient is a user id or a play code: a user who refreshes with a play code
//   takes the requests sent to it, and the reply names the play codes that brought requests;
// - a player insight segment "key:value" sets key to value; a user's insight session runs from its
//   first insight call to PlayerInsightSessionStop, and PlayersOnline counts the running sessions;
//   tracked events and payments keep the session running and are not kept;
// - a user's friends are the users it was invited by or invited (PlayerInsightTrackInvitedBy).
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;
using static PlayerIOClient.Internal.BackendChannel;
using static PlayerIOClient.Internal.PlayerIOChannel;
using static PlayerIOClient.Internal.PlayerIOServer;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private class Player
        {
            public List<PlayerIOChannel.Endpoint> Endpoints = new List<PlayerIOChannel.Endpoint>();
            public int EndpointsVersion;
            public Dictionary<string, Achievement> Achievements = new Dictionary<string, Achievement>();
            public int AchievementsVersion;
            public Dictionary<string, string> Segments = new Dictionary<string, string>();
            public HashSet<string> Friends = new HashSet<string>();
            public int? Score;
        }

        private class GameRequest
        {
            public string Recipient;
            public GameRequestMessage Request;
        }

        private static readonly Dictionary<string, uint> achievementGoals = new Dictionary<string, uint> { { "firstwin", 1 }, { "collector", 10 } };
        private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
        private readonly List<GameRequest> gameRequests = new List<GameRequest>();
        private readonly HashSet<string> insightSessions = new HashSet<string>();
        private readonly byte[] secureLoginKey = Guid.NewGuid().ToByteArray();

        partial void addServices()
        {
            addNotifications();
            addGameRequests();
            addAchievements();
            addPlayerInsight();
            addScores();
            addCluster();
            // 424 SimpleUserGetSecureLoginInfo
            on<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput>(424, (me, r) => new SimpleUserGetSecureLoginInfoOutput { PublicKey = secureLoginKey, Nonce = Guid.NewGuid().ToString("N") });
            // 601 SocialRefresh, 604 SocialLoadProfiles
            on<SocialRefreshArgs, SocialRefreshOutput>(601, (me, r) => new SocialRefreshOutput { MyProfile = profile(me), Friends = player(me).Friends.Select(profile).ToList() });
            on<SocialLoadProfilesArgs, SocialLoadProfilesOutput>(604, (me, r) => {
                require(me);
                return new SocialLoadProfilesOutput { Profiles = (r.UserIds ?? new List<string>()).ConvertAll(profile) };
            });
        }

        private Player player(string userId)
        {
            Player p;
            if (!players.TryGetValue(require(userId), out p)) players[userId] = p = new Player();
            return p;
        }

        private SocialProfile profile(string userId)
        {
            if (userId == null || !tokens.ContainsValue(userId)) throw new StandInError(GeneralError, "Unknown user: " + userId);
            User user = usersByName.Values.FirstOrDefault(u => u.UserId == userId);
            return new SocialProfile { UserId = userId, DisplayName = user == null ? userId : user.Username };
        }

        private static long now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        private void addNotifications()
        {
            // 213 NotificationsRefresh
            on<CheckForUpdateAndGetEndpointsInput, CheckForUpdateAndGetEndpointsOutput>(213, (me, r) => {
                Player p = player(me);
                return new CheckForUpdateAndGetEndpointsOutput { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
            // 216 NotificationsRegisterEndpoints: an endpoint of the same type and identifier is replaced.
            on<CreateJoinTokenInput, CreateJoinTokenOutput>(216, (me, r) => {
                Player p = player(me);
                foreach (PlayerIOChannel.Endpoint e in r.Endpoints ?? new List<PlayerIOChannel.Endpoint>()) {
                    p.Endpoints.RemoveAll(old => old.Type == e.Type && old.Identifier == e.Identifier);
                    p.Endpoints.Add(e);
                }
                p.EndpointsVersion++;
                return new CreateJoinTokenOutput { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
            // 219 NotificationsSend: each recipient needs an enabled endpoint of the notification's type.
            on<SendServiceNotificationsInput, SendServiceNotificationsOutput>(219, (me, r) => {
                require(me);
                // Nothing is delivered in this stub: the loop only checks each recipient's
                // endpoints and then returns, while the real service sends the push notifications.
                foreach (NotificationInstruction n in r.Notifications ?? new List<NotificationInstruction>()) {
                    if (!player(n.Recipient).Endpoints.Exists(e => e.Enabled && e.Type == n.EndpointType)) throw new StandInError(GeneralError, "No enabled " + n.EndpointType + " endpoint for " + n.Recipient);
                }
                return new SendServiceNotificationsOutput();
            });
            // 222 NotificationsToggleEndpoints
            on<NotificationsToggleEndpointsInput, NotificationsToggleEndpointsOutput>(222, (me, r) => {
                Player p = player(me);
                foreach (PlayerIOChannel.Endpoint e in endpoints(p, r.Endpoints)) e.Enabled = r.Enabled;
                p.EndpointsVersion++;
                return new NotificationsToggleEndpointsOutput { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
            // 225 NotificationsDeleteEndpoints
            on<NotificationsDeleteEndpointsInput, NotificationsDeleteEndpointsOutput>(225, (me, r) => {
                Player p = player(me);
                foreach (PlayerIOChannel.Endpoint e in endpoints(p, r.Endpoints)) p.Endpoints.Remove(e);
                p.EndpointsVersion++;
                return new NotificationsDeleteEndpointsOutput { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
        }

        /// <summary>
        /// The user's endpoints named by the references; an unknown one is refused.
        /// </summary>
        private static List<PlayerIOChannel.Endpoint> endpoints(Player p, List<PushNotificationEndpointRef> references)
        {
            return (references ?? new List<PushNotificationEndpointRef>()).ConvertAll(reference => {
                PlayerIOChannel.Endpoint e = p.Endpoints.Find(old => old.Type == reference.Type && old.Identifier == reference.Identifier);
                if (e == null) throw new StandInError(GeneralError, "Unknown endpoint: " + reference.Type + " " + reference.Identifier);
                return e;
            });
        }

        /// <summary>
        /// All of the user's endpoints, or none when the caller already has the current version.
        /// </summary>
        private static List<PlayerIOChannel.Endpoint> endpointsSince(Player p, string lastVersion)
        {
            if (lastVersion == p.EndpointsVersion.ToString()) return null;
            return p.Endpoints.ConvertAll(e => new PlayerIOChannel.Endpoint { Type = e.Type, Identifier = e.Identifier, Configuration = e.Configuration, Enabled = e.Enabled });
        }

        private void addGameRequests()
        {
            // 241 GameRequestsSend: one request for each recipient.
            on<GameRequestsSendInput, GameRequestsSendOutput>(241, (me, r) => {
                require(me);
                foreach (string recipient in r.RequestRecipients ?? new List<string>()) {
                    gameRequests.Add(new GameRequest { Recipient = recipient, Request = new GameRequestMessage { Id = Guid.NewGuid().ToString("N"), Type = r.RequestType, SenderUserId = me, Created = now(), Data = r.RequestData } });
                }
                return new GameRequestsSendOutput();
            });
            // 244 GameRequestsRefresh
            on<GameRequestsRefreshInput, GameRequestsRefreshOutput>(244, (me, r) => {
                require(me);
                List<string> used = new List<string>();
                foreach (GameRequest q in gameRequests) {
                    if (r.PlayCodes == null || !r.PlayCodes.Contains(q.Recipient)) continue;
                    if (!used.Contains(q.Recipient)) used.Add(q.Recipient);
                    q.Recipient = me;
                }
                return new GameRequestsRefreshOutput { Requests = requestsOf(me), NewPlayCodes = used };
            });
            // 247 GameRequestsDelete: only the user's own requests.
            on<GameRequestsDeleteInput, GameRequestsDeleteOutput>(247, (me, r) => {
                require(me);
                List<string> ids = r.RequestIds ?? new List<string>();
                foreach (string id in ids) {
                    if (!gameRequests.Exists(q => q.Request.Id == id && q.Recipient == me)) throw new StandInError(GeneralError, "No request " + id + " for " + me);
                }
                gameRequests.RemoveAll(q => ids.Contains(q.Request.Id));
                return new GameRequestsDeleteOutput { Requests = requestsOf(me) };
            });
        }

        private List<GameRequestMessage> requestsOf(string userId)
        {
            return gameRequests.Where(q => q.Recipient == userId).Select(q => q.Request).ToList();
        }

        private void addAchievements()
        {
            // 271 AchievementsRefresh: all achievements, or none when the caller has the current version.
            on<AchievementsRefreshInput, AchievementsRefreshOutput>(271, (me, r) => {
                Player p = player(me);
                string version = p.AchievementsVersion.ToString();
                return new AchievementsRefreshOutput { Version = version, Achievements = r.LastVersion == version ? null : achievementsOf(p) };
            });
            // 274 AchievementsLoad
            on<AchievementsLoadInput, AchievementsLoadOutput>(274, (me, r) => {
                require(me);
                return new AchievementsLoadOutput { UserAchievements = (r.UserIds ?? new List<string>()).ConvertAll(u => new PlayerAchievement { UserId = u, Achievements = achievementsOf(player(u)) }) };
            });
            // 277 AchievementsProgressSet, 280 AchievementsProgressAdd, 283 AchievementsProgressMax, 286 AchievementsProgressComplete
            on<AchievementsProgressSetInput, AchievementsProgressSetOutput>(277, (me, r) => new AchievementsProgressSetOutput { Achievement = progress(me, r.AchievementId, old => r.Progress, out bool done), CompletedNow = done });
            on<AchievementsProgressAddInput, AchievementsProgressAddOutput>(280, (me, r) => new AchievementsProgressAddOutput { Achievement = progress(me, r.AchievementId, old => old + r.ProgressDelta, out bool done), CompletedNow = done });
            on<AchievementsProgressMaxInput, AchievementsProgressMaxOutput>(283, (me, r) => new AchievementsProgressMaxOutput { Achievement = progress(me, r.AchievementId, old => Math.Max(old, r.Progress), out bool done), CompletedNow = done });
            on<AchievementsProgressCompleteInput, AchievementsProgressCompleteOutput>(286, (me, r) => new AchievementsProgressCompleteOutput { Achievement = progress(me, r.AchievementId, old => long.MaxValue, out bool done), CompletedNow = done });
        }

        private static Achievement achievement(Player p, string achievementId)
        {
            uint goal;
            if (achievementId == null || !achievementGoals.TryGetValue(achievementId, out goal)) throw new StandInError(GeneralError, "Unknown achievement: " + achievementId);
            Achievement a;
            return p.Achievements.TryGetValue(achievementId, out a) ? a : new Achievement { Identifier = achievementId, ProgressGoal = goal };
        }

        private static List<Achievement> achievementsOf(Player p)
        {
            return achievementGoals.Keys.Select(id => achievement(p, id)).ToList();
        }

        /// <summary>
        /// Changes the user's progress, kept between 0 and the goal; completedNow tells whether
        /// this change reached the goal.
        /// </summary>
        private Achievement progress(string me, string achievementId, Func<long, long> change, out bool completedNow)
        {
            Player p = player(me);
            Achievement old = achievement(p, achievementId);
            uint value = (uint)Math.Max(0, Math.Min(old.ProgressGoal, change(old.Progress)));
            Achievement a = new Achievement { Identifier = achievementId, ProgressGoal = old.ProgressGoal, Progress = value, LastUpdated = now() };
            p.Achievements[achievementId] = a;
            p.AchievementsVersion++;
            completedNow = value == a.ProgressGoal && old.Progress < old.ProgressGoal;
            return a;
        }

        private void addPlayerInsight()
        {
            // 301 PlayerInsightRefresh
            on<PlayerInsightRefreshInput, PlayerInsightRefreshOutput>(301, (me, r) => new PlayerInsightRefreshOutput { State = insightState(me) });
            // 304 PlayerInsightSetSegments
            on<PlayerInsightSetSegmentsInput, PlayerInsightSetSegmentsOutput>(304, (me, r) => {
                Player p = player(me);
                foreach (string segment in r.Segments ?? new List<string>()) {
                    string[] pair = segment.Split(new[] { ':' }, 2);
                    p.Segments[pair[0]] = pair.Length > 1 ? pair[1] : "";
                }
                return new PlayerInsightSetSegmentsOutput { State = insightState(me) };
            });
            // 307 PlayerInsightTrackInvitedBy: the inviting user must be known.
            on<PlayerInsightTrackInvitedByInput, PlayerInsightTrackInvitedByOutput>(307, (me, r) => {
                Player p = insight(me);
                if (r.InvitingUserId == null || !tokens.ContainsValue(r.InvitingUserId)) throw new StandInError(GeneralError, "Unknown user: " + r.InvitingUserId);
                p.Friends.Add(r.InvitingUserId);
                player(r.InvitingUserId).Friends.Add(me);
                return new PlayerInsightTrackInvitedByOutput();
            });
            // 311 PlayerInsightTrackEvents, 314 PlayerInsightTrackExternalPayment, 317 PlayerInsightSessionKeepAlive, 320 PlayerInsightSessionStop
            on<SendEventRequest, SendEventResponse>(311, (me, r) => { insight(me); return new SendEventResponse(); });
            on<AddPayVaultCurrencyRequest, AddPayVaultCurrencyResponse>(314, (me, r) => { insight(me); return new AddPayVaultCurrencyResponse(); });
            on<ClearPayVaultRequest, ClearPayVaultResponse>(317, (me, r) => { insight(me); return new ClearPayVaultResponse(); });
            on<EmptyCallRequest, EmptyCallResponse>(320, (me, r) => { insightSessions.Remove(require(me)); return new EmptyCallResponse(); });
        }

        private Player insight(string me)
        {
            insightSessions.Add(require(me));
            return player(me);
        }

        private PlayerInsightState insightState(string me)
        {
            Player p = insight(me);
            return new PlayerInsightState { PlayersOnline = insightSessions.Count, Segments = p.Segments.Select(s => new ClientInfoKVPair { Key = s.Key, Value = s.Value }).ToList() };
        }

        private void addScores()
        {
            // 351 OneScoreLoad, 354 OneScoreSet, 357 OneScoreAdd, 360 OneScoreRefresh
            on<LeaderboardGetByUsersRequest, LeaderboardGetByUsersResponse>(351, (me, r) => {
                require(me);
                return new LeaderboardGetByUsersResponse { OneScores = (r.UserIds ?? new List<string>()).ConvertAll(oneScore) };
            });
            on<LeaderboardGetScoreRequest, LeaderboardGetScoreResponse>(354, (me, r) => new LeaderboardGetScoreResponse { OneScore = setScore(me, r.Score) });
            on<LeaderboardRankForScoreRequest, LeaderboardRankForScoreResponse>(357, (me, r) => new LeaderboardRankForScoreResponse { OneScore = setScore(me, (player(me).Score ?? 0) + r.Score) });
            on<PlayerIOServer.EmptyMessage, Protocol.OneScoreRefreshOutput>(360, (me, r) => new Protocol.OneScoreRefreshOutput { OneScore = oneScore(require(me)) });
        }

        private LeaderboardOneScore setScore(string me, int score)
        {
            if (score < 0) throw new StandInError(GeneralError, "A score cannot be below 0");
            player(me).Score = score;
            return oneScore(me);
        }

        /// <summary>
        /// The user's score, its rank (1 for the top score) and the percentage of scores below it.
        /// </summary>
        private LeaderboardOneScore oneScore(string userId)
        {
            int? score = player(userId).Score;
            if (score == null) return new LeaderboardOneScore { UserId = userId };
            List<int> scores = players.Values.Where(p => p.Score != null).Select(p => p.Score.Value).ToList();
            return new LeaderboardOneScore { UserId = userId, Score = score.Value, TopRank = 1 + scores.Count(s => s > score), Percentile = 100f * scores.Count(s => s < score) / scores.Count };
        }
    }
}
