/*
 * Callback pair that command classes register with a Toy per device and command id.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    internal interface IApiResponseHandler
    {
        void HandleApiReponse(byte[] data, uint dataLength, byte source);
        void HandleApiFailure(byte mrsp, string mrspDescription, byte source);
    }
}
