/*
 * Requests the toy's last error record and hands it back to the toy as message bytes, a 16-bit
 * error code and a block of user bytes. The constructor registers this instance under 0x11, 0x21,
 * the pair the send methods also use. HandleApiReponse reads the three parts in sequence with one
 * shared offset and forwards the event only if the toy implements IOnGetLastErrorInfoResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetLastErrorInfoCommand : IGetLastErrorInfoCommand,
        IGetLastErrorInfoTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetLastErrorInfoCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x21, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            List<byte> message = new List<byte>();
            // Takes up to 32 bytes as the message and stops early if dataLength is reached; the
            // error code is then read at whatever offset this leaves.
            for(int i=0; i<32; i++)
            {
                if (currentPosition >= dataLength)
                    break;

                byte byteValue = dataList.GetRange(currentPosition, 1)[0];
                currentPosition += 1;

                message.Add(byteValue);
            }

            // The error code is two bytes, most significant first; 0x00 0x05 reversed reads as 5
            // on a little-endian host.
            List<byte> errCode = dataList.GetRange(currentPosition, 2);
            errCode.Reverse();
            ushort errorCode = BitConverter.ToUInt16(errCode.ToArray(), 0);
            currentPosition += 2;

            List<byte> userData = new List<byte>();
            // Takes up to 12 more bytes, limited by dataLength. A full record is 32 + 2 + 12 = 46
            // bytes; with dataLength 40, only 6 user bytes are kept.
            for (int i = 0; i < 12; i++)
            {
                if (currentPosition >= dataLength)
                    break;

                byte byteValue = dataList.GetRange(currentPosition, 1)[0];
                currentPosition += 1;

                userData.Add(byteValue);
            }

            GetLastErrorInfoResponseEventArgs eventArgs = new GetLastErrorInfoResponseEventArgs(new ResponseStatus(source), message.ToArray(),
                errorCode, userData.ToArray());

            if (_toy is IOnGetLastErrorInfoResponse)
                ((IOnGetLastErrorInfoResponse)_toy).OnGetLastErrorInfoResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetLastErrorInfo()
        {
            // 0xFF is sent as the target when the caller gives none.
            byte target = 0xFF;
            GetLastErrorInfoInternal(target);
        }
        public void GetLastErrorInfo(byte targetId)
        {
            GetLastErrorInfoInternal(targetId);
        }

        private void GetLastErrorInfoInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x21, null, targetId);
        }

        public async System.Threading.Tasks.Task GetLastErrorInfoAsync()
        {
            byte target = 0xFF;
            await GetLastErrorInfoInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetLastErrorInfoAsync(byte targetId)
        {
            await GetLastErrorInfoInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetLastErrorInfoInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x21, null, targetId);
        }
    }
}
