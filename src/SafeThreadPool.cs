/*
 * Queues work on the .NET thread pool with the callback and its state packed into one pair. It
 * catches exceptions the callback throws so they do not escape the pool thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace PlayerIOClient.Internal {
	internal class SafeThreadPool {

		static void logWarn(string message, Exception e) {
		}

		public static void QueueUserWorkItem(WaitCallback action, object state = null){
			ThreadPool.QueueUserWorkItem(doAction, new KeyValuePair<WaitCallback, object>(action, state));
		}

		static void doAction(object state) {
			try {
				KeyValuePair<WaitCallback, object> a = (KeyValuePair<WaitCallback, object>)state;
				a.Key(a.Value);
			}
			catch (System.Exception e) {
				try { logWarn("PlayerIOThreadPool ", e); }
				catch { }
			}
		}
	}
}
