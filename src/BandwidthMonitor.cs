/*
 * Counts sent and received bytes, in total and per measuring window, and reports the window rates
 * on request. GetSnapshot divides the window counts by the elapsed seconds and restarts the window
 * once it has passed or no snapshot exists yet. Otherwise it returns the cached snapshot, so rates
 * change at most once per window.
 */
using System;

namespace PlayerIOClient.Internal {

	internal class BandwidthMonitor : TrafficMonitor {

		//Options
		TimeSpan measureWindow;

		//Measure window stats
		DateTime windowStart;
		int sentBytesWindow = 0;
		int receivedBytesWindow = 0;

		//All-time stats
		int sentBytes = 0;
		int receivedBytes = 0;

		Snapshot lastSnapshot;

		public Snapshot GetSnapshot() {
			var now = DateTime.UtcNow;
			var diff = now - windowStart;
			// Example: 5000 sent bytes over 2.5 seconds gives 2000 bytes per second.
			if (diff > measureWindow || lastSnapshot == null) {
				var result = new Snapshot {
					SentBytesPerSecond = sentBytesWindow / diff.TotalSeconds,
					ReceivedBytesPerSecond = receivedBytesWindow / diff.TotalSeconds
				};
				windowStart = now;
				sentBytesWindow = 0;
				receivedBytesWindow = 0;
				// Caches the result so that calls within the next window return it.
				return lastSnapshot = result;
			}
			else {
				return lastSnapshot;
			}
		}


		public BandwidthMonitor(TimeSpan measureWindow) {
			this.measureWindow = measureWindow;
			this.windowStart = DateTime.UtcNow;
		}

		public override void Sent(int bytes, int messages) {
			sentBytes += bytes;
			sentBytesWindow += bytes;
		}

		public override void Received(int bytes, int messages) {
			receivedBytes += bytes;
			receivedBytesWindow += bytes;
		}

		public override void Closed() {
			//Never reset stats
		}

		[Serializable]
		public class Snapshot {
			double sentPerSecond = 0;
			double receivedPerSecond = 0;

			public double TotalBytesPerSecond { get { return SentBytesPerSecond + ReceivedBytesPerSecond; } }
			public double SentBytesPerSecond { get { return sentPerSecond; } internal set { sentPerSecond = value; } }
			public double ReceivedBytesPerSecond { get { return receivedPerSecond; } internal set { receivedPerSecond = value; } }
		}
	}
}
