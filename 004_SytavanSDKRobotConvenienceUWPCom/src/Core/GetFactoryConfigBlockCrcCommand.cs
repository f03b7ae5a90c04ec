/*
 * Fetches a 32-bit CRC value from a toy using command pair 0x00, 0x27 and reports it through a
 * GetFactoryConfigBlockCrc response event. The constructor registers the instance for that pair so
 * replies reach HandleApiReponse. Requests have no payload and default to target 0xFF.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class GetFactoryConfigBlockCrcCommand : IGetFactoryConfigBlockCrcCommand, IGetFactoryConfigBlockCrcTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetFactoryConfigBlockCrcCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x00, 0x27, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only null and empty replies are screened out here. A reply of 1 to 3 bytes makes
            // GetRange(0, 4) throw ArgumentException.
            if (data == null || data.Length == 0) return;

            var trimmedData = new List<byte>(data);
            int dataIndex = 0;

            var crcTrimmedData = trimmedData.GetRange(dataIndex, 4);
            // The four bytes arrive most significant first, and reversing them gives the order
            // BitConverter reads on a little-endian host. E.g. 0x00 0x00 0x01 0x02 becomes 0x02
            // 0x01 0x00 0x00, which reads as 0x0102 = 258.
            crcTrimmedData.Reverse();
            var factoryConfigCrc = BitConverter.ToUInt32(crcTrimmedData.ToArray(), 0);
            dataIndex += 4;

            var e = new GetFactoryConfigBlockCrcResponseEventArgs(new ResponseStatus(source), factoryConfigCrc);

            (_toy as IOnGetFactoryConfigBlockCrcResponse)?.OnGetFactoryConfigBlockCrcResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void GetFactoryConfigBlockCrc()
        {
            byte targetId = 0xFF;
            GetFactoryConfigBlockCrcInternal(targetId);
        }

        public void GetFactoryConfigBlockCrc(byte targetId)
        {
            GetFactoryConfigBlockCrcInternal(targetId);
        }

        private void GetFactoryConfigBlockCrcInternal(byte targetId)
        {
            _toy.SendApiCommand(0x00, 0x27, null, targetId);
        }

        public async System.Threading.Tasks.Task GetFactoryConfigBlockCrcAsync()
        {
            byte targetId = 0xFF;
            await GetFactoryConfigBlockCrcInternalAsync(targetId);
        }

        public async System.Threading.Tasks.Task GetFactoryConfigBlockCrcAsync(byte targetId)
        {
            await GetFactoryConfigBlockCrcInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetFactoryConfigBlockCrcInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x00, 0x27, null, targetId);
        }
    }
}
