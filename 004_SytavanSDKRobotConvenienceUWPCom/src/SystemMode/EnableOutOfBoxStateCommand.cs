/*
 * Turns the toy's out-of-box state on or off and forwards the reply to the toy. Both senders
 * encode the flag as a single byte and send it under the (18, 44) pair. The constructor registers
 * this instance as the handler for that pair. HandleApiReponse ignores the reply data, builds a
 * ResponseStatus from the source byte, and calls the toy only if the toy implements
 * IOnEnableOutOfBoxStateResponse. Overloads without a target use 0xFF as the target.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    /// <summary>
    /// This command is used to turn the Out of Box state on or off.
    /// </summary>
    internal sealed class EnableOutOfBoxStateCommand : IEnableOutOfBoxStateCommand, IEnableOutOfBoxStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableOutOfBoxStateCommand(Toy toy)
        {
            this._toy = toy;
            // This pair must match the send pair, and it differs from the (18, 43) pair used to
            // read the state back.
            this._toy.RegisterApiResponseHandler(18, 44, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new EnableOutOfBoxStateResponseEventArgs(new ResponseStatus(source));

            // A toy that does not implement this interface drops the reply without any callback.
            if (this._toy is IOnEnableOutOfBoxStateResponse onEnableOutOfBoxStateResponse)
            {
                onEnableOutOfBoxStateResponse.OnEnableOutOfBoxStateResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableOutOfBoxState(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            this.EnableOutOfBoxStateInternal(isEnabled, targetId);
        }

        public void EnableOutOfBoxState(bool isEnabled, byte targetId)
        {
            this.EnableOutOfBoxStateInternal(isEnabled, targetId);
        }

        private void EnableOutOfBoxStateInternal(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // The payload is one byte: 1 when enabled, 0 when disabled.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            this._toy.SendApiCommand(18, 44, cmdDataList.ToArray(), targetId);
        }

        public async Task EnableOutOfBoxStateAsync(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            await this.EnableOutOfBoxStateInternalAsync(isEnabled, targetId);
        }

        public async Task EnableOutOfBoxStateAsync(bool isEnabled, byte targetId)
        {
            await this.EnableOutOfBoxStateInternalAsync(isEnabled, targetId);
        }

        private async Task EnableOutOfBoxStateInternalAsync(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // This uses the same one-byte encoding as the sync sender, so both paths produce
            // identical payloads.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            await this._toy.SendApiCommandAsync(18, 44, cmdDataList.ToArray(), targetId);
        }
    }
}
