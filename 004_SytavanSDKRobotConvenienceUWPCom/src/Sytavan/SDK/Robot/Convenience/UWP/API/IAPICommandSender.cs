using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    /// <summary>
    /// Interface for Command Util - allows mocking/unit testing for toy API
    /// </summary>
    internal interface IAPiCommandSender
    {
        /// <summary>
        /// Called when a API response is received
        /// </summary>
        event EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;

        /// <summary>
        /// Called when a API failure is received
        /// </summary>
        event EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;

        /// <summary>
        /// Send command to native SDK via API bridge
        /// </summary>
        /// <param name="nativeObjectId">Native object that will send command (Sytavan, etc)</param>
        /// <param name="did">Device Identifier</param>
        /// <param name="cid">Command Identifier</param>
        /// <param name="data">Command Payload (if applicable)</param>
        /// <param name="target">target device</param>
        int SendAPICommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target);

        /// <summary>
        /// This is the async form of SendAPICommand. It resolves to the command's sequence number.
        /// </summary>
        Task<int> SendAPICommandAsync(int nativeObjectId, byte did, byte cid, byte[] data, byte target);
    }
}
