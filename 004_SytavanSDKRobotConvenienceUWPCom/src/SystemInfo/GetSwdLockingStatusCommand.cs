/*
 * Asks the toy for a one-byte flag with the pair (17, 48) and reports it as a boolean in
 * GetSwdLockingStatusResponseEventArgs. The constructor registers this object under that pair,
 * which every send overload reuses with a null payload. The overloads without a target default to
 * 255. The handler reads only the first byte of the reply and raises the callback when the toy
 * implements IOnGetSwdLockingStatusResponse.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSwdLockingStatusCommand : IGetSwdLockingStatusCommand, IGetSwdLockingStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSwdLockingStatusCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 48, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Skipping null and empty data guarantees that the one-byte read below has a byte to
            // read.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // Any nonzero byte counts as locked: 0x00 gives false, while 0x01 and 0x02 both give
            // true. Later bytes are ignored.
            var isDeviceLocked = listData.GetRange(index, 1)[0] != 0;
            index += 1;

            var getSwdLockingStatusResponseEventArgs = new GetSwdLockingStatusResponseEventArgs(
                new ResponseStatus(source),
                isDeviceLocked);
            
            // Without IOnGetSwdLockingStatusResponse on the toy, the flag is dropped.
            if (_toy is IOnGetSwdLockingStatusResponse)
            {
                (_toy as IOnGetSwdLockingStatusResponse).OnGetSwdLockingStatusResponse(getSwdLockingStatusResponseEventArgs);
            }
        }
        /// <summary>
        /// A failure reply triggers nothing, so callers cannot tell a failure from an unanswered
        /// request.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetSwdLockingStatus()
        {
            byte targetId = 255;
            GetSwdLockingStatusInternal(targetId);
        }

        public void GetSwdLockingStatus(byte targetId)
        {
            GetSwdLockingStatusInternal(targetId);
        }

        private void GetSwdLockingStatusInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 48, null, targetId);
        }

        public async Task GetSwdLockingStatusAsync()
        {
            byte targetId = 255;
            await GetSwdLockingStatusInternalAsync(targetId);
        }

        public async Task GetSwdLockingStatusAsync(byte targetId)
        {
            await GetSwdLockingStatusInternalAsync(targetId);
        }

        private async Task GetSwdLockingStatusInternalAsync(byte targetId)
        {

            // The async path awaits SendApiCommandAsync with the same pair and target as the sync
            // path.
            await _toy.SendApiCommandAsync(17, 48, null, targetId);
        }
    }
}
