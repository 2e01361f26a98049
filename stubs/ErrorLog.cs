// Stand-in for the game backend: the error log, which keeps every error written to it.
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        private readonly List<Channel.PlayerInsightEventArgs> errors = new List<Channel.PlayerInsightEventArgs>();

        partial void addErrorLog()
        {
            on<Channel.PlayerInsightEventArgs, Channel.PlayerInsightEventOutput>(50, (me, r) => {
                errors.Add(r);
                return new Channel.PlayerInsightEventOutput();
            });
        }

        /// <summary>
        /// What the error log holds, oldest first.
        /// </summary>
        public List<Channel.PlayerInsightEventArgs> Errors()
        {
            lock (state) return new List<Channel.PlayerInsightEventArgs>(errors);
        }
    }
}
