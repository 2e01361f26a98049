namespace PlayerIOClient.Internal
{
	abstract class MessageConnection : SocketConnection
	{
        public abstract void GotMessage(Message message);

        internal void SafeFireGotMessage(Message message)
		{
			// The message is counted before dispatch, so it is counted even if the handler throws.
			Bandwidth.Received(0, 1);

			// We need to catch any exceptions fired by the user, as this is otherwise unreported and forces connection down for no reason.
			try
			{
				// A handler exception is logged and the connection stays up.
				GotMessage(message);
			}
			catch (System.Exception e)
			{
				LogWarn("Unhandled exception in GotMessage()", e);
			}
		}
	}
}
