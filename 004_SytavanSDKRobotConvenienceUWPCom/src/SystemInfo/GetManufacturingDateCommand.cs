/*
 * Asks the toy for its manufacturing date and hands it back to the toy as a year, a month and a
 * day in an event. The constructor registers this instance under 0x11, 0x33, the pair the send
 * methods use. HandleApiReponse reads a four-byte layout: a two-byte year, then one byte each for
 * month and day. It forwards the event only if the toy implements IOnGetManufacturingDateResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetManufacturingDateCommand : IGetManufacturingDateCommand,
        IGetManufacturingDateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetManufacturingDateCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x33, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // The year comes most significant byte first; the reversed bytes 0x00 0x10 read as 16
            // on a little-endian host.
            List<byte> yearByte = dataList.GetRange(currentPosition, 2);
            yearByte.Reverse();
            ushort year = BitConverter.ToUInt16(yearByte.ToArray(), 0);
            currentPosition += 2;

            // Month and day are passed on as raw bytes with no range check, so values outside
            // calendar ranges reach the event unchanged.
            byte month = dataList.GetRange(currentPosition, 1)[0];
            currentPosition += 1;

            byte day = dataList.GetRange(currentPosition, 1)[0];
            currentPosition += 1;

            GetManufacturingDateResponseEventArgs eventArgs = new GetManufacturingDateResponseEventArgs(new ResponseStatus(source), year, month, day);

            if (_toy is IOnGetManufacturingDateResponse)
                ((IOnGetManufacturingDateResponse)_toy).OnGetManufacturingDateResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetManufacturingDate()
        {
            // 0xFF is the target when the caller gives none.
            byte target = 0xFF;
            GetManufacturingDateInternal(target);
        }
        public void GetManufacturingDate(byte targetId)
        {
            GetManufacturingDateInternal(targetId);
        }

        private void GetManufacturingDateInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x33, null, targetId);
        }

        public async System.Threading.Tasks.Task GetManufacturingDateAsync()
        {
            byte target = 0xFF;
            await GetManufacturingDateInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetManufacturingDateAsync(byte targetId)
        {
            await GetManufacturingDateInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetManufacturingDateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x33, null, targetId);
        }
    }
}
