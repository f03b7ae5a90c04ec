/*
 * Turns SOS-message notification on the toy on or off and reports the outcome back to the toy.
 * Every send path encodes the flag into a one-byte payload and sends it under the (17, 61) pair.
 * The constructor registers this instance as the handler for that pair. A reply carries no decoded
 * data: HandleApiReponse only wraps the source byte in a ResponseStatus and passes it to the toy
 * when the toy implements IOnEnableSosMessageNotifyResponse. The public sync and async overloads
 * differ only in whether the caller gives a target; without one, the target is 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    /// <summary>
    /// Notify a paired device of any SOS characters captured in the toy's memory
    /// </summary>
    internal sealed class EnableSosMessageNotifyCommand : IEnableSosMessageNotifyCommand, IEnableSosMessageNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableSosMessageNotifyCommand(Toy toy)
        {
            this._toy = toy;
            // The pair registered here must stay equal to the pair used in both senders.
            this._toy.RegisterApiResponseHandler(17, 61, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new EnableSosMessageNotifyResponseEventArgs(new ResponseStatus(source));

            if (this._toy is IOnEnableSosMessageNotifyResponse onEnableSosMessageNotifyResponse)
            {
                onEnableSosMessageNotifyResponse.OnEnableSosMessageNotifyResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableSosMessageNotify(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            this.EnableSosMessageNotifyInternal(isEnabled, targetId);
        }

        public void EnableSosMessageNotify(bool isEnabled, byte targetId)
        {
            this.EnableSosMessageNotifyInternal(isEnabled, targetId);
        }

        private void EnableSosMessageNotifyInternal(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // The flag becomes a single byte, 1 for true and 0 for false, so the payload is always
            // exactly one byte long.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            // ToArray hands the send call a fresh array built from the list.
            this._toy.SendApiCommand(17, 61, cmdDataList.ToArray(), targetId);
        }

        public async Task EnableSosMessageNotifyAsync(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            await this.EnableSosMessageNotifyInternalAsync(isEnabled, targetId);
        }

        public async Task EnableSosMessageNotifyAsync(bool isEnabled, byte targetId)
        {
            await this.EnableSosMessageNotifyInternalAsync(isEnabled, targetId);
        }

        private async Task EnableSosMessageNotifyInternalAsync(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // This uses the same encoding as the sync sender. Any change to the payload layout
            // must be made in both private senders to keep them in step.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            await this._toy.SendApiCommandAsync(17, 61, cmdDataList.ToArray(), targetId);
        }
    }
}
