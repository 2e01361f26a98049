/*
 * Builds an exception whose message ends with the local endpoint, which is also kept as a field.
 */
using System;
using System.Net;

namespace PlayerIOClient.Internal {

	internal class AsyncException : Exception {

		public readonly IPEndPoint Endpoint;

		public AsyncException(IPEndPoint endpoint, string message)
			: base(message + " (Local Endpoint: " + endpoint.ToString() + ")") {
			this.Endpoint = endpoint;
		}
	}
}
