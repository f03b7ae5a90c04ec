/*
 * Asks the toy how long its core has been running and hands the figure back to the toy as a
 * millisecond count in an event. The constructor registers this instance under 0x11, 0x39 for
 * replies, the same pair the send methods use. HandleApiReponse decodes one eight-byte unsigned
 * number from the start of the payload and forwards it only if the toy implements
 * IOnGetCoreUpTimeInMillisecondsResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetCoreUpTimeInMillisecondsCommand : IGetCoreUpTimeInMillisecondsCommand, 
        IGetCoreUpTimeInMillisecondsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetCoreUpTimeInMillisecondsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x39, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // The eight bytes come most significant first and are reversed for BitConverter, so 00
            // 00 00 00 00 00 03 E8 reads as 1000 on a little-endian host; the payload is expected
            // to carry at least these eight bytes.
            List<byte> milliseconds = dataList.GetRange(currentPosition, 8);
            milliseconds.Reverse();
            ulong msec = BitConverter.ToUInt64(milliseconds.ToArray(), 0);
            currentPosition += 8;

            GetCoreUpTimeInMillisecondsResponseEventArgs eventArgs = new GetCoreUpTimeInMillisecondsResponseEventArgs(new ResponseStatus(source), msec);

            if (_toy is IOnGetCoreUpTimeInMillisecondsResponse)
                ((IOnGetCoreUpTimeInMillisecondsResponse)_toy).OnGetCoreUpTimeInMillisecondsResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetCoreUpTimeInMilliseconds()
        {
            // Calls without a target send to 0xFF; the targeted overloads forward the caller's
            // byte as is.
            byte target = 0xFF;
            GetCoreUpTimeInMillisecondsInternal(target);
        }
        public void GetCoreUpTimeInMilliseconds(byte targetId)
        {
            GetCoreUpTimeInMillisecondsInternal(targetId);
        }

        private void GetCoreUpTimeInMillisecondsInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x39, null, targetId);
        }

        public async System.Threading.Tasks.Task GetCoreUpTimeInMillisecondsAsync()
        {
            byte target = 0xFF;
            await GetCoreUpTimeInMillisecondsInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetCoreUpTimeInMillisecondsAsync(byte targetId)
        {
            await GetCoreUpTimeInMillisecondsInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetCoreUpTimeInMillisecondsInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x39, null, targetId);
        }
    }
}
