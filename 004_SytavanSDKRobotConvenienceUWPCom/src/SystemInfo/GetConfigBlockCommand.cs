/*
 * Fetches a configuration block from the toy and hands it back to the toy as an application id, an
 * application version and a variable-length run of bytes. The constructor registers this instance
 * for replies under 0x11, 0x2C, the same pair used when sending. HandleApiReponse reads two
 * four-byte numbers, most significant byte first, then copies the remaining bytes. It forwards the
 * event only if the toy implements IOnGetConfigBlockResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetConfigBlockCommand : IGetConfigBlockCommand,
        IGetConfigBlockTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetConfigBlockCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x2C, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // Bytes 0x00 0x00 0x01 0x02, reversed and read on a little-endian host, give
            // 0x00000102, or 258; the version field that follows is read the same way.
            List<byte> aId = dataList.GetRange(currentPosition, 4);
            aId.Reverse();
            uint appId = BitConverter.ToUInt32(aId.ToArray(), 0);
            currentPosition += 4;

            List<byte> aVer = dataList.GetRange(currentPosition, 4);
            aVer.Reverse();
            uint appVersion = BitConverter.ToUInt32(aVer.ToArray(), 0);
            currentPosition += 4;
            
            List<byte> configBlock = new List<byte>();
            // Copies the remaining bytes until the reported dataLength is reached or 255 bytes
            // have been taken. With dataLength 20, the eight header bytes leave 12 config bytes;
            // with dataLength 300, only bytes 8 through 262 are kept.
            for(int i=0; i<255; i++)
            {
                // The limit comes from dataLength, not data.Length, so the two are expected to
                // agree.
                if (currentPosition >= dataLength)
                    break;

                byte byteValue = dataList.GetRange(currentPosition, 1)[0];
                currentPosition += 1;

                configBlock.Add(byteValue);
            }

            GetConfigBlockResponseEventArgs eventArgs = new GetConfigBlockResponseEventArgs(new ResponseStatus(source), appId, appVersion, configBlock.ToArray());

            if (_toy is IOnGetConfigBlockResponse)
                ((IOnGetConfigBlockResponse)_toy).OnGetConfigBlockResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetConfigBlock()
        {
            byte target = 0xFF;
            GetConfigBlockInternal(target);
        }
        public void GetConfigBlock(byte targetId)
        {
            GetConfigBlockInternal(targetId);
        }

        private void GetConfigBlockInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x2C, null, targetId);
        }

        public async System.Threading.Tasks.Task GetConfigBlockAsync()
        {
            byte target = 0xFF;
            await GetConfigBlockInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetConfigBlockAsync(byte targetId)
        {
            await GetConfigBlockInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetConfigBlockInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x2C, null, targetId);
        }
    }
}
