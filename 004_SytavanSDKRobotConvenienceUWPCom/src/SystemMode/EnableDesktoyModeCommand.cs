/*
 * Switches desktoy mode on the toy on or off and reports the result back to it. The sync and async
 * senders both turn the flag into one byte and send it under the (18, 41) pair. The constructor
 * registers this instance for that pair so replies land in HandleApiReponse. That handler wraps
 * the reply's source byte in a ResponseStatus and hands it to the toy only when the toy implements
 * IOnEnableDesktoyModeResponse. Calling an overload without a target sends to 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    /// <summary>
    /// This command is used to turn DesktoyMode on or off.
    /// </summary>
    internal sealed class EnableDesktoyModeCommand : IEnableDesktoyModeCommand, IEnableDesktoyModeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableDesktoyModeCommand(Toy toy)
        {
            this._toy = toy;
            // Registration happens in the constructor so the handler exists before the first send.
            // The pair must stay equal to the one used by both senders.
            this._toy.RegisterApiResponseHandler(18, 41, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply data is not read; only the source byte feeds the status.
            var responseEventArgs = new EnableDesktoyModeResponseEventArgs(new ResponseStatus(source));

            if (this._toy is IOnEnableDesktoyModeResponse onEnableDesktoyModeResponse)
            {
                onEnableDesktoyModeResponse.OnEnableDesktoyModeResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableDesktoyMode(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            this.EnableDesktoyModeInternal(isEnabled, targetId);
        }

        public void EnableDesktoyMode(bool isEnabled, byte targetId)
        {
            this.EnableDesktoyModeInternal(isEnabled, targetId);
        }

        private void EnableDesktoyModeInternal(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // The flag is encoded as one byte: 1 for true, 0 for false.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            this._toy.SendApiCommand(18, 41, cmdDataList.ToArray(), targetId);
        }

        public async Task EnableDesktoyModeAsync(bool isEnabled)
        {
            var targetId = (byte)0xFF;
            await this.EnableDesktoyModeInternalAsync(isEnabled, targetId);
        }

        public async Task EnableDesktoyModeAsync(bool isEnabled, byte targetId)
        {
            await this.EnableDesktoyModeInternalAsync(isEnabled, targetId);
        }

        private async Task EnableDesktoyModeInternalAsync(bool isEnabled, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // The encoding must match the sync sender, because callers may use either path for the
            // same toy.
            cmdDataList.Add((byte)(isEnabled ? 1 : 0));

            await this._toy.SendApiCommandAsync(18, 41, cmdDataList.ToArray(), targetId);
        }
    }
}
