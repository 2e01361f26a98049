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
using static PlayerIOClient.Internal.identifier142;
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
            public Dictionary<string, identifier517> Achievements = new Dictionary<string, identifier517>();
            public int AchievementsVersion;
            public Dictionary<string, string> Segments = new Dictionary<string, string>();
            public HashSet<string> Friends = new HashSet<string>();
            public int? Score;
        }

        private class GameRequest
        {
            public string Recipient;
            public identifier499 Request;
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
            on<identifier717, identifier718>(424, (me, r) => new identifier718 { identifier719 = secureLoginKey, identifier720 = Guid.NewGuid().ToString("N") });
            // 601 SocialRefresh, 604 SocialLoadProfiles
            on<identifier824, identifier825>(601, (me, r) => new identifier825 { identifier826 = profile(me), identifier827 = player(me).Friends.Select(profile).ToList() });
            on<identifier837, identifier839>(604, (me, r) => {
                require(me);
                return new identifier839 { identifier840 = (r.identifier838 ?? new List<string>()).ConvertAll(profile) };
            });
        }

        private Player player(string userId)
        {
            Player p;
            if (!players.TryGetValue(require(userId), out p)) players[userId] = p = new Player();
            return p;
        }

        private identifier829 profile(string userId)
        {
            if (userId == null || !tokens.ContainsValue(userId)) throw new StandInError(GeneralError, "Unknown user: " + userId);
            User user = usersByName.Values.FirstOrDefault(u => u.UserId == userId);
            return new identifier829 { identifier830 = userId, identifier831 = user == null ? userId : user.Username };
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
                foreach (NotificationInstruction n in r.Notifications ?? new List<NotificationInstruction>()) {
                    if (!player(n.Recipient).Endpoints.Exists(e => e.Enabled && e.Type == n.EndpointType)) throw new StandInError(GeneralError, "No enabled " + n.EndpointType + " endpoint for " + n.Recipient);
                }
                return new SendServiceNotificationsOutput();
            });
            // 222 NotificationsToggleEndpoints
            on<identifier469, identifier476>(222, (me, r) => {
                Player p = player(me);
                foreach (PlayerIOChannel.Endpoint e in endpoints(p, r.Endpoints)) e.Enabled = r.Enabled;
                p.EndpointsVersion++;
                return new identifier476 { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
            // 225 NotificationsDeleteEndpoints
            on<identifier480, identifier483>(225, (me, r) => {
                Player p = player(me);
                foreach (PlayerIOChannel.Endpoint e in endpoints(p, r.Endpoints)) p.Endpoints.Remove(e);
                p.EndpointsVersion++;
                return new identifier483 { Version = p.EndpointsVersion.ToString(), Endpoints = endpointsSince(p, r.LastVersion) };
            });
        }

        /// <summary>
        /// The user's endpoints named by the references; an unknown one is refused.
        /// </summary>
        private static List<PlayerIOChannel.Endpoint> endpoints(Player p, List<identifier473> references)
        {
            return (references ?? new List<identifier473>()).ConvertAll(reference => {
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
            on<identifier487, identifier491>(241, (me, r) => {
                require(me);
                foreach (string recipient in r.RequestRecipients ?? new List<string>()) {
                    gameRequests.Add(new GameRequest { Recipient = recipient, Request = new identifier499 { Id = Guid.NewGuid().ToString("N"), Type = r.RequestType, SenderUserId = me, Created = now(), Data = r.RequestData } });
                }
                return new identifier491();
            });
            // 244 GameRequestsRefresh
            on<identifier493, identifier495>(244, (me, r) => {
                require(me);
                List<string> used = new List<string>();
                foreach (GameRequest q in gameRequests) {
                    if (r.PlayCodes == null || !r.PlayCodes.Contains(q.Recipient)) continue;
                    if (!used.Contains(q.Recipient)) used.Add(q.Recipient);
                    q.Recipient = me;
                }
                return new identifier495 { Requests = requestsOf(me), NewPlayCodes = used };
            });
            // 247 GameRequestsDelete: only the user's own requests.
            on<identifier506, identifier508>(247, (me, r) => {
                require(me);
                List<string> ids = r.identifier507 ?? new List<string>();
                foreach (string id in ids) {
                    if (!gameRequests.Exists(q => q.Request.Id == id && q.Recipient == me)) throw new StandInError(GeneralError, "No request " + id + " for " + me);
                }
                gameRequests.RemoveAll(q => ids.Contains(q.Request.Id));
                return new identifier508 { identifier509 = requestsOf(me) };
            });
        }

        private List<identifier499> requestsOf(string userId)
        {
            return gameRequests.Where(q => q.Recipient == userId).Select(q => q.Request).ToList();
        }

        private void addAchievements()
        {
            // 271 AchievementsRefresh: all achievements, or none when the caller has the current version.
            on<identifier512, identifier514>(271, (me, r) => {
                Player p = player(me);
                string version = p.AchievementsVersion.ToString();
                return new identifier514 { identifier515 = version, identifier516 = r.identifier513 == version ? null : achievementsOf(p) };
            });
            // 274 AchievementsLoad
            on<identifier526, identifier528>(274, (me, r) => {
                require(me);
                return new identifier528 { identifier529 = (r.identifier527 ?? new List<string>()).ConvertAll(u => new identifier530 { identifier531 = u, identifier532 = achievementsOf(player(u)) }) };
            });
            // 277 AchievementsProgressSet, 280 AchievementsProgressAdd, 283 AchievementsProgressMax, 286 AchievementsProgressComplete
            on<identifier534, identifier537>(277, (me, r) => new identifier537 { identifier538 = progress(me, r.identifier535, old => r.identifier536, out bool done), identifier539 = done });
            on<identifier541, identifier544>(280, (me, r) => new identifier544 { identifier545 = progress(me, r.identifier542, old => old + r.identifier543, out bool done), identifier546 = done });
            on<identifier548, identifier551>(283, (me, r) => new identifier551 { identifier552 = progress(me, r.identifier549, old => Math.Max(old, r.identifier550), out bool done), identifier553 = done });
            on<identifier555, identifier557>(286, (me, r) => new identifier557 { identifier558 = progress(me, r.identifier556, old => long.MaxValue, out bool done), identifier559 = done });
        }

        private static identifier517 achievement(Player p, string achievementId)
        {
            uint goal;
            if (achievementId == null || !achievementGoals.TryGetValue(achievementId, out goal)) throw new StandInError(GeneralError, "Unknown achievement: " + achievementId);
            identifier517 a;
            return p.Achievements.TryGetValue(achievementId, out a) ? a : new identifier517 { identifier518 = achievementId, identifier522 = goal };
        }

        private static List<identifier517> achievementsOf(Player p)
        {
            return achievementGoals.Keys.Select(id => achievement(p, id)).ToList();
        }

        /// <summary>
        /// Changes the user's progress, kept between 0 and the goal; completedNow tells whether
        /// this change reached the goal.
        /// </summary>
        private identifier517 progress(string me, string achievementId, Func<long, long> change, out bool completedNow)
        {
            Player p = player(me);
            identifier517 old = achievement(p, achievementId);
            uint value = (uint)Math.Max(0, Math.Min(old.identifier522, change(old.identifier523)));
            identifier517 a = new identifier517 { identifier518 = achievementId, identifier522 = old.identifier522, identifier523 = value, identifier524 = now() };
            p.Achievements[achievementId] = a;
            p.AchievementsVersion++;
            completedNow = value == a.identifier522 && old.identifier523 < old.identifier522;
            return a;
        }

        private void addPlayerInsight()
        {
            // 301 PlayerInsightRefresh
            on<identifier561, identifier562>(301, (me, r) => new identifier562 { identifier563 = insightState(me) });
            // 304 PlayerInsightSetSegments
            on<identifier565, identifier567>(304, (me, r) => {
                Player p = player(me);
                foreach (string segment in r.identifier566 ?? new List<string>()) {
                    string[] pair = segment.Split(new[] { ':' }, 2);
                    p.Segments[pair[0]] = pair.Length > 1 ? pair[1] : "";
                }
                return new identifier567 { identifier568 = insightState(me) };
            });
            // 307 PlayerInsightTrackInvitedBy: the inviting user must be known.
            on<identifier570, identifier573>(307, (me, r) => {
                Player p = insight(me);
                if (r.identifier571 == null || !tokens.ContainsValue(r.identifier571)) throw new StandInError(GeneralError, "Unknown user: " + r.identifier571);
                p.Friends.Add(r.identifier571);
                player(r.identifier571).Friends.Add(me);
                return new identifier573();
            });
            // 311 PlayerInsightTrackEvents, 314 PlayerInsightTrackExternalPayment, 317 PlayerInsightSessionKeepAlive, 320 PlayerInsightSessionStop
            on<identifier575, SendEventResponse>(311, (me, r) => { insight(me); return new SendEventResponse(); });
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
