/*
 * Exposes the static NativeBridge through instance interfaces for sistr sending, API commands, toy
 * creation and discovery-string parsing. Each constructed adapter subscribes to NativeBridge's
 * three static events and re-raises them with itself as the sender. Calls are passed straight
 * through to NativeBridge. The constructor does not call NativeBridge.Init, so sends made before
 * Init get NativeBridge's -1 result.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;

namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    class NativeBridgeAdapter : INativeBridgeAdapter, ISistrSender, IAPiCommandSender, INativeToyGenerator, IDiscoveryStringParser
    {
        #region Private Members
        /// <summary>
        /// Static, so all instances share it; each constructor sets it to true.
        /// </summary>
        private static bool _isNativeBridgeInitialized;
        #endregion

        #region ISistrSender events
        public event EventHandler<ReceivedSistrEventArgs> ReceivedSistr;
        #endregion

        #region IAPiCommandSender events
        public event EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;
        public event EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;
        #endregion

        #region Constructor
        /// <summary>
        /// Each instance adds its own handlers to the static events, so every adapter created
        /// receives every bridge event.
        /// </summary>
        public NativeBridgeAdapter()
        {
            _isNativeBridgeInitialized = true;

            NativeBridge.ReceivedSistr += NativeBridge_ReceivedSistr;
            NativeBridge.ReceivedAPIResponse += NativeBridge_ReceivedAPIResponse;
            NativeBridge.ReceivedAPIFailure += NativeBridge_ReceivedAPIFailure;
        }
        #endregion

        #region ISistrSender methods
        /// <summary>
        /// Replaces NativeBridge's null sender with this adapter.
        /// </summary>
        private void NativeBridge_ReceivedSistr(object sender, ReceivedSistrEventArgs args)
        {
            ReceivedSistr?.Invoke(this, args);
        }

        /// <summary>
        /// The status code from NativeBridge is not returned, so callers cannot see a -1 from an
        /// uninitialized bridge.
        /// </summary>
        public void SendSistr(string sistr)
        {
            NativeBridge.SendSistr(sistr);
        }

        public void SendSistr(int nativeObjectId, String sistr)
        {
            NativeBridge.SendSistr(nativeObjectId, sistr);
        }

        /// <summary>
        /// Awaits the send but drops its int status.
        /// </summary>
        public async Task SendSistrAsync(String sistr)
        {
            await NativeBridge.SendSistrAsync(sistr);
        }

        public async Task SendSistrAsync(int nativeObjectId, String sistr)
        {
            await NativeBridge.SendSistrAsync(nativeObjectId, sistr);
        }
        #endregion

        #region IAPiCommandSender methods
        private void NativeBridge_ReceivedAPIResponse(object sender, ReceivedApiResponseEventArgs args)
        {
            ReceivedAPIResponse?.Invoke(this, args);
        }

        private void NativeBridge_ReceivedAPIFailure(object sender, ReceivedApiFailureEventArgs args)
        {
            ReceivedAPIFailure?.Invoke(this, args);
        }

        /// <summary>
        /// Blocks the calling thread until the send task finishes. The result is -1 when the bridge
        /// is uninitialized, 0 after a facade exception, and otherwise the facade's status.
        /// </summary>
        public int SendAPICommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            var task = NativeBridge.SendAPICommand(nativeObjectId, did, cid, data, target);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// Same result as SendAPICommand, but awaited instead of blocking.
        /// </summary>
        public async Task<int> SendAPICommandAsync(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            return await NativeBridge.SendAPICommand(nativeObjectId, did, cid, data, target);
        }
        #endregion

        #region INativeToyGenerator methods
        /// <summary>
        /// Returns the facade's object id, which is the value DestroyNativeToyAsync expects.
        /// </summary>
        public async Task<int> CreateNativeToyAsync()
        {
            return await NativeBridge.CreateNativeToyAsync();
        }

        public async Task DestroyNativeToyAsync(int nativeToyId)
        {
            await NativeBridge.DestroyNativeToyAsync(nativeToyId);
        }
        #endregion

        #region IDiscoveryStringParser methods
        /// <summary>
        /// The "/" split rules and their exceptions in NativeBridge apply unchanged to all three
        /// parsers.
        /// </summary>
        public string NameFromDiscoveryString(string ds)
        {
            return NativeBridge.NameFromDiscoveryString(ds);
        }

        public string IdentifierFromDiscoveryString(string ds)
        {
            return NativeBridge.IdentifierFromDiscoveryString(ds);
        }

        public sbyte RssiFromDiscoveryString(string ds)
        {
            return NativeBridge.RssiFromDiscoveryString(ds);
        }
        #endregion
    }
}
