/*
 * A singleton that forwards API commands to the static NativeBridge. It re-raises NativeBridge's
 * response and failure events with itself as sender, so subscribers attach to one instance instead
 * of the static class.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;

namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    /// <summary>
    /// Instance view of the native bridge's API command channel, as APICommandSender uses it.
    /// </summary>
    internal sealed class APIBridge
    {
        /// <summary>
        /// Lazy creates the instance once, on first access to Instance, in its default thread-safe
        /// mode. As a result the NativeBridge handlers are attached only once.
        /// </summary>
        private static readonly Lazy<APIBridge> lazy = new Lazy<APIBridge>(() => new APIBridge());

        public static APIBridge Instance { get { return lazy.Value; } }

        public event EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;

        public event EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;

        public bool VerboseOutput { get; set; }

        private APIBridge()
        {
            NativeBridge.ReceivedAPIResponse += (s, e) => ReceivedAPIResponse?.Invoke(this, e);
            NativeBridge.ReceivedAPIFailure += (s, e) => ReceivedAPIFailure?.Invoke(this, e);
        }

        /// <summary>
        /// With wait true, this blocks on Result until the native send finishes and then returns
        /// its value. With wait false, it returns 0 at once while the send goes on, and a failed
        /// send surfaces as an AggregateException only when waiting.
        /// </summary>
        public int SendCommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target, bool wait)
        {
            var send = NativeBridge.SendAPICommand(nativeObjectId, did, cid, data, target);
            return wait ? send.Result : 0;
        }

        public Task<int> SendCommandAsync(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            return NativeBridge.SendAPICommand(nativeObjectId, did, cid, data, target);
        }
    }
}
