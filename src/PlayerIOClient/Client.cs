using PlayerIOClient.Internal;

namespace PlayerIOClient {
    /// <summary>
    /// Base for a connected client. Subclasses supply each service through the Create methods, and
    /// the public properties build each one on first use.
    /// </summary>
    public abstract class Client {
        /// <summary>Returns the current UserID of connect user object.</summary>
        public abstract string ConnectUserId { get; }

        /// <summary>Returns wether or not the developer branding should be shown to the current user</summary>
		public abstract bool ShowBranding { get; }
        
		protected abstract Multiplayer CreateMultiplayer();
		public abstract void Logout();

        /// <summary>Methods for communicating with web services or fetching data from urls.</summary>
        protected abstract Web CreateWeb();

        protected abstract BigDB CreateBigDB();

        /// <summary>Methods for logging errors to the error log</summary>
        protected abstract ErrorLog CreateErrorLog();

        protected abstract GameFS CreateGameFS();

        protected abstract PayVault CreatePayVault();

        /// <summary>Methods for tracking player behaviour</summary>
        protected abstract PlayerInsight CreatePlayerInsight();

        protected abstract GameRequests CreateGameRequests();

        protected abstract Achievements CreateAchievements();
        
        /// <summary>Methods for interacting with Yahoo's social network</summary>
        protected abstract Yahoo CreateYahoo();

        protected abstract OneScore CreateOneScore();

        /// <summary>
        /// Backing caches for the properties below; each stays null until its property is first
        /// read.
        /// </summary>
        Multiplayer multiplayer;
        Web web;
        BigDB bigDB;
        ErrorLog errorlog;
        GameFS gameFS;
        PayVault payVault;
        PlayerInsight playerInsight;
        GameRequests gameRequests;
        Achievements achievements;
        Yahoo yahoo;
        OneScore oneScore;

        /// <summary>
        /// Each service is created on first access and cached afterwards. If a Create method
        /// returns null, the next access calls it again.
        /// </summary>
        public Multiplayer Multiplayer { get { return multiplayer ?? (multiplayer = CreateMultiplayer()); } }
        public Web Web { get { return web ?? (web = CreateWeb()); } }
        public BigDB BigDB { get { return bigDB ?? (bigDB = CreateBigDB()); } }
        public ErrorLog ErrorLog { get { return errorlog ?? (errorlog = CreateErrorLog()); } }
        public GameFS GameFS { get { return gameFS ?? (gameFS = CreateGameFS()); } }
        public PayVault PayVault { get { return payVault ?? (payVault = CreatePayVault()); } }
        public PlayerInsight PlayerInsight { get { return playerInsight ?? (playerInsight = CreatePlayerInsight()); } }
        public GameRequests GameRequests { get { return gameRequests ?? (gameRequests = CreateGameRequests()); } }
        public Achievements Achievements { get { return achievements ?? (achievements = CreateAchievements()); } }
        public Yahoo Yahoo { get { return yahoo ?? (yahoo = CreateYahoo()); } }
        public OneScore OneScore { get { return oneScore ?? (oneScore = CreateOneScore()); } }
    }
}
