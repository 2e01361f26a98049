/*
 * Three named actions, numbered 0 to 2 in declaration order.
 */
namespace PlayerIOClient.Internal
{
    enum DeepAction
    {
        Get,
        Set,
        Remove
    }
}
