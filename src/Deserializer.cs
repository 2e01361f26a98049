namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Takes received bytes in pieces of any size and hands each complete message to the handler.
    /// </summary>
    internal abstract class Deserializer
    {
        public abstract void Deserialize(byte[] bytes, int start, int count, MessageConnection messageHandler);
    }
}
