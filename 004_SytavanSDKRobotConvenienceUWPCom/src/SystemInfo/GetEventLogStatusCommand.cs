/*
 * Asks the toy for the state of its event log and hands three 32-bit counts back to the toy as an
 * event. The constructor registers this instance under 0x11, 0x3A, the same pair used to send.
 * HandleApiReponse reads the fields in a fixed order, total entries, then oldest, then newest,
 * each four bytes long. It forwards the event only if the toy implements
 * IOnGetEventLogStatusResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetEventLogStatusCommand : IGetEventLogStatusCommand, 
        IGetEventLogStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetEventLogStatusCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x3A, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A full reply is twelve bytes; only null and empty payloads are screened out before
            // the reads.
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // Each field is sent most significant byte first and reversed for BitConverter; on a
            // little-endian host 00 00 00 2A reads as 42.
            List<byte> total = dataList.GetRange(currentPosition, 4);
            total.Reverse();
            uint totalEntries = BitConverter.ToUInt32(total.ToArray(), 0);
            currentPosition += 4;

            List<byte> oldest = dataList.GetRange(currentPosition, 4);
            oldest.Reverse();
            uint oldestEntry = BitConverter.ToUInt32(oldest.ToArray(), 0);
            currentPosition += 4;

            List<byte> newest = dataList.GetRange(currentPosition, 4);
            newest.Reverse();
            uint newestEntry = BitConverter.ToUInt32(newest.ToArray(), 0);
            currentPosition += 4;

            // The arguments follow the read order: total, oldest, newest. Swapping two reads would
            // mislabel the values without raising any error.
            GetEventLogStatusResponseEventArgs eventArgs = new GetEventLogStatusResponseEventArgs(new ResponseStatus(source), totalEntries,
                oldestEntry, newestEntry);

            if (_toy is IOnGetEventLogStatusResponse)
                ((IOnGetEventLogStatusResponse)_toy).OnGetEventLogStatusResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetEventLogStatus()
        {
            // Calls without a target use 0xFF.
            byte target = 0xFF;
            GetEventLogStatusInternal(target);
        }
        public void GetEventLogStatus(byte targetId)
        {
            GetEventLogStatusInternal(targetId);
        }

        private void GetEventLogStatusInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x3A, null, targetId);
        }

        public async System.Threading.Tasks.Task GetEventLogStatusAsync()
        {
            byte target = 0xFF;
            await GetEventLogStatusInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetEventLogStatusAsync(byte targetId)
        {
            await GetEventLogStatusInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetEventLogStatusInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x3A, null, targetId);
        }
    }
}
