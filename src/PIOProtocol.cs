namespace PlayerIOClient.Internal
{
    /// <summary>
    /// The protocol of a connection. Each value but Auto is the byte that selects it on the wire;
    /// Http is the first byte of an HTTP request ('G' of GET).
    /// </summary>
    internal enum PIOProtocol
    {
        Auto = 0,
        Binary = 1,
        WebsocketRfc6544Binary = 2,
        WebsocketV76Base64 = 3,
        Http = 'G'
    }
}
