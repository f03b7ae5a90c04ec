/*
 * Asks a toy for a single on/off status with the id pair 31/52 and reports it as a bool. The
 * constructor registers the instance for that pair, and both send helpers reuse it with no
 * payload. The reply handler turns the first data byte into a bool. It sends the bool, together
 * with a ResponseStatus built from the source byte, to the toy when the toy implements
 * IOnGetFactoryModeStatusResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class GetFactoryModeStatusCommand :
        IGetFactoryModeStatusCommand,
        IGetFactoryModeStatusTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetFactoryModeStatusCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 52, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply returns without a callback, so one byte is enough to reach the
            // decode step.
            if (data == null ||
                data.Length == 0)
            {
                return;
            }

            var pBuf = new List<byte>(data);

            int offset = 0;
            // Any nonzero byte counts as enabled: 0x00 gives false, and both 0x01 and 0x02 give
            // true. Bytes after the first are ignored.
            bool isEnabled = pBuf.GetRange(offset, 1)[0] != 0;
            offset += 1;

            var apiResponse = new GetFactoryModeStatusResponseEventArgs(new ResponseStatus(source), isEnabled);
            if (this._toy is IOnGetFactoryModeStatusResponse toy)
            {
                toy.OnGetFactoryModeStatusResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void GetFactoryModeStatus()
        {
            byte targetId = 255;// UInt8::MAX,
            this.GetFactoryModeStatusInternal(targetId);
        }

        public void GetFactoryModeStatus(byte targetId)
        {
            this.GetFactoryModeStatusInternal(targetId);
        }

        private void GetFactoryModeStatusInternal(byte targetId)
        {
            // With a null payload the request carries no data bytes.
            this._toy.SendApiCommand(31, 52, null, targetId);
        }

        public async Task GetFactoryModeStatusAsync()
        {
            byte targetId = 255;// UInt8::MAX,
            await this.GetFactoryModeStatusInternalAsync(targetId);
        }

        public async Task GetFactoryModeStatusAsync(byte targetId)
        {
            await this.GetFactoryModeStatusInternalAsync(targetId);
        }
        private async Task GetFactoryModeStatusInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(31, 52, null, targetId);
        }
    }
}
