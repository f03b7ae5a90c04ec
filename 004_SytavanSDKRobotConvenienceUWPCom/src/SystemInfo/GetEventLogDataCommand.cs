/*
 * Reads a slice of the toy's event log. The caller supplies an offset and a count, which are
 * packed into the request, and the reply bytes are handed back to the toy as an event. The
 * constructor registers this instance under 0x11, 0x3B, the pair the send methods also use.
 * HandleApiReponse copies the payload as a raw byte array and forwards it only if the toy
 * implements IOnGetEventLogDataResponse. The synchronous and async internal methods build
 * identical parameters and differ only in the send call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetEventLogDataCommand : IGetEventLogDataCommand, 
        IGetEventLogDataTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetEventLogDataCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x3B, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            List<byte> EventLogData = new List<byte>();
            // Copies bytes up to the reported dataLength, with a cap of 9999; a reply with
            // dataLength 40 yields a 40-byte array.
            for (int i = 0; i < 9999; i++)
            {
                if (currentPosition >= dataLength)
                    break;

                byte byteValue = dataList.GetRange(currentPosition, 1)[0];
                currentPosition += 1;

                EventLogData.Add(byteValue);
            }

            GetEventLogDataResponseEventArgs eventArgs = new GetEventLogDataResponseEventArgs(new ResponseStatus(source), EventLogData.ToArray());

            if (_toy is IOnGetEventLogDataResponse)
                ((IOnGetEventLogDataResponse)_toy).OnGetEventLogDataResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetEventLogData(uint offset, uint count)
        {
            byte target = 0xFF;
            GetEventLogDataInternal(offset, count, target);
        }
        public void GetEventLogData(uint offset, uint count, byte targetId)
        {
            GetEventLogDataInternal(offset, count, targetId);
        }

        private void GetEventLogDataInternal(uint offset, uint count, byte targetId)
        {
            // The parameter is eight bytes long: the offset, then the count, each four bytes with
            // the most significant byte first.
            List<byte> parameter = new List<byte>();

            byte[] arrOffset = System.BitConverter.GetBytes(offset);
            // BitConverter returns bytes in host order, so on a little-endian host reversing turns
            // offset 1 from 01 00 00 00 into 00 00 00 01.
            Array.Reverse(arrOffset);
            parameter.AddRange(arrOffset);

            byte[] arrCount = System.BitConverter.GetBytes(count);
            Array.Reverse(arrCount);
            parameter.AddRange(arrCount);

            _toy.SendApiCommand(0x11, 0x3B, parameter.ToArray(), targetId);
        }

        public async System.Threading.Tasks.Task GetEventLogDataAsync(uint offset, uint count)
        {
            byte target = 0xFF;
            await GetEventLogDataInternalAsync(offset, count, target);
        }
        public async System.Threading.Tasks.Task GetEventLogDataAsync(uint offset, uint count, byte targetId)
        {
            await GetEventLogDataInternalAsync(offset, count, targetId);
        }

        private async System.Threading.Tasks.Task GetEventLogDataInternalAsync(uint offset, uint count, byte targetId)
        {
            // This must produce the same eight-byte layout as GetEventLogDataInternal; a change to
            // one needs the same change in the other.
            List<byte> parameter = new List<byte>();

            byte[] arrOffset = System.BitConverter.GetBytes(offset);
            Array.Reverse(arrOffset);
            parameter.AddRange(arrOffset);

            byte[] arrCount = System.BitConverter.GetBytes(count);
            Array.Reverse(arrCount);
            parameter.AddRange(arrCount);

            await _toy.SendApiCommandAsync(0x11, 0x3B, parameter.ToArray(), targetId);
        }
    }
}
