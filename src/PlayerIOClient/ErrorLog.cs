using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
    public abstract class ErrorLog {
        /// <summary>
        /// Writes an error to the server's log.
        /// </summary>
        /// <param name="error">A string describing the error.</param>
        /// <param name="details">More information about the error.</param>
        /// <param name="stacktrace">A stack trace which may help track down the exact position of the error in the game's code.</param>
        /// <param name="extraData">A dictionary containing any extra information about the error that may help track it down</param>
        public abstract void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData);

        /// <summary>
        /// Writes an error to the server's log.
        /// </summary>
        /// <param name="error">A string describing the error.</param>
        public void WriteError(string error) {
            WriteError(error, null, null, null);
        }

        /// <summary>
        /// Writes an error to the server's log.
        /// </summary>
        /// <param name="error">A string describing the error.</param>
        /// <param name="exception">A System.Exception with a message and a stack trace</param>
        public void WriteError(string error, Exception exception) {
            // The exception must not be null, because its Message and StackTrace are read here.
            WriteError(error, exception.Message, exception.StackTrace, null);
        }
    }
}

namespace PlayerIOClient.Internal {

    class ErrorLogFromChannel : ErrorLog {
        private string source;
        private BackendChannel channel;

        public ErrorLogFromChannel(BackendChannel channel, string source) {
            this.channel = channel;
            this.source = source;
        }

        /// <summary>
        /// Errors are sent with no wait for a result. Any failure, synchronous or reported through
        /// the callback, is discarded so that logging never throws into the caller.
        /// </summary>
        public override void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData) {
            try  {
                channel.WriteError(source, error, details, stacktrace, extraData, null, err => {} ); //Fails silently
            } catch {
                //Fails silently
            }
        }
    }
}
