/*
 * Declares the callbacks through which a connection reports sent traffic, received traffic and
 * closing.
 */
namespace PlayerIOClient.Internal {

	internal abstract class TrafficMonitor {
		
		public abstract void Sent(int bytes, int messages);
		public abstract void Received(int bytes, int messages);
		public abstract void Closed();
	}
}
