/*
 * Sends command pair 0x00, 0x21 to a toy with a one-byte on/off payload and passes the toy's reply
 * back to it as a response event. The constructor registers the instance with the toy for that
 * same pair, so replies come back to HandleApiReponse. Each public overload funnels into one
 * synchronous or one asynchronous internal method. The overloads without a target id use 0xFF.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class EnableBatteryStateChangedNotifyCommand : IEnableBatteryStateChangedNotifyCommand, IEnableBatteryStateChangedNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableBatteryStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;

            // The command pair registered here must match the one used when sending below, or
            // replies would not reach this handler.
            _toy.RegisterApiResponseHandler(0x00, 0x21, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The event needs nothing from the reply payload, so data is not read; only the source
            // byte is wrapped as the response status.
            var e = new EnableBatteryStateChangedNotifyResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnEnableBatteryStateChangedNotifyResponse)?.OnEnableBatteryStateChangedNotifyResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void EnableBatteryStateChangedNotify(bool isEnabled)
        {
            byte targetId = 0xFF;
            EnableBatteryStateChangedNotifyInternal(isEnabled, targetId);
        }

        public void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId)
        {
            EnableBatteryStateChangedNotifyInternal(isEnabled, targetId);
        }

        private void EnableBatteryStateChangedNotifyInternal(bool isEnabled, byte targetId)
        {
            // The payload is a single byte, 0x01 for true and 0x00 for false; e.g.
            // EnableBatteryStateChangedNotify(true) sends [0x01].
            var data = new List<byte> {(byte) (isEnabled ? 0x01 : 0x00)};
            _toy.SendApiCommand(0x00, 0x21, data.ToArray(), targetId);
        }

        public async System.Threading.Tasks.Task EnableBatteryStateChangedNotifyAsync(bool isEnabled)
        {
            byte targetId = 0xFF;
            await EnableBatteryStateChangedNotifyInternalAsync(isEnabled, targetId);
        }

        public async System.Threading.Tasks.Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId)
        {
            await EnableBatteryStateChangedNotifyInternalAsync(isEnabled, targetId);
        }

        private async System.Threading.Tasks.Task EnableBatteryStateChangedNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            // Uses the same one-byte encoding as the synchronous path, so a format change has to
            // be made in both methods.
            var data = new List<byte> {(byte) (isEnabled ? 0x01 : 0x00)};
            await _toy.SendApiCommandAsync(0x00, 0x21, data.ToArray(), targetId);
        }
    }
}
