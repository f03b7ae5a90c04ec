/*
 * Asks the toy why it last booted and passes the answer back to the toy as an event. The
 * constructor registers this instance for replies under 0x11, 0x20, the same pair every send
 * method uses, so the two must stay in step. The Get methods only send the empty request. The
 * reply arrives later through HandleApiReponse, which turns the first byte into a BootReasons
 * value and forwards it only when the toy implements IOnGetBootReasonResponse.
 */
using System;
using System.Collections.Generic;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetBootReasonCommand : IGetBootReasonCommand,
        IGetBootReasonTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetBootReasonCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x20, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // The cast does not check the byte against the defined BootReasons members, so a value
            // with no matching member still reaches the event as its raw number.
            BootReasons reason = (BootReasons)dataList.GetRange(currentPosition, 1)[0];
            currentPosition += 1;

            GetBootReasonResponseEventArgs eventArgs = new GetBootReasonResponseEventArgs(new ResponseStatus(source), reason);

            if (_toy is IOnGetBootReasonResponse)
                ((IOnGetBootReasonResponse)_toy).OnGetBootReasonResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetBootReason()
        {
            // 0xFF is the target used when the caller gives none.
            byte target = 0xFF;
            GetBootReasonInternal(target);
        }
        public void GetBootReason(byte targetId)
        {
            GetBootReasonInternal(targetId);
        }

        private void GetBootReasonInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x20, null, targetId);
        }

        public async System.Threading.Tasks.Task GetBootReasonAsync()
        {
            byte target = 0xFF;
            await GetBootReasonInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetBootReasonAsync(byte targetId)
        {
            await GetBootReasonInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetBootReasonInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x20, null, targetId);
        }
    }
}
