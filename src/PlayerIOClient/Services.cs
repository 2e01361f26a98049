using System.Collections.Generic;

namespace PlayerIOClient {
    /// <summary>
    /// Chooses and orders the game servers a room connection tries.
    /// </summary>
    public delegate List<ServerEndpoint> GameServerEndpointFilterDelegate(List<ServerEndpoint> endpoints);

    // The services a Client names. Their operations are reached through the channel.
    public class GameFS { }
    public class PayVault { }
    public class PlayerInsight { }
    public class GameRequests { }
    public class Achievements { }
    public class Yahoo { }
    public class OneScore { }
}
