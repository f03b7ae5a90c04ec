/*
 * Requests version numbers from a toy with command pair 0x00, 0x02 and raises them as a
 * GetVersions response event. The constructor registers the instance for that pair, so replies to
 * any request overload arrive at HandleApiReponse. Parsing walks a running index through
 * single-byte fields in a fixed order and needs eight bytes, of which the event gets seven.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class GetVersionsCommand : IGetVersionsCommand, IGetVersionsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetVersionsCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x00, 0x02, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty replies are dropped. Any non-empty reply under eight bytes throws
            // ArgumentException from GetRange.
            if (data == null || data.Length == 0) return;

            var trimmedData = new List<byte>(data);
            int dataIndex = 0;

            byte recordVersion = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            // The major revision sits at byte 1, before the skipped byte, so the layout is not
            // simply major followed by minor.
            byte mcuFrmwMajorMarketingRevision = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            // Byte 2 is stepped over, which puts the minor revision at byte 3. Dropping this
            // increment would shift every later field by one.
            dataIndex += 1;     //INFO: recordLength is not used as part of public API

            byte mcuFrmwMinorMarketingRevision = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            byte mcuBootloaderVersion = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            byte espFrmwVersion = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            byte espNordicVersion = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            // Byte 7 is the last one read, and any bytes beyond it are ignored.
            byte protoVersion = trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            // The argument order must match the GetVersionsResponseEventArgs constructor. Every
            // value is a byte, so a swap would compile without complaint.
            var e = new GetVersionsResponseEventArgs(new ResponseStatus(source), recordVersion,
                mcuFrmwMajorMarketingRevision, mcuFrmwMinorMarketingRevision, mcuBootloaderVersion, espFrmwVersion,
                espNordicVersion, protoVersion);

            (_toy as IOnGetVersionsResponse)?.OnGetVersionsResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void GetVersions()
        {
            byte targetId = 0xFF;
            GetVersionsInternal(targetId);
        }

        public void GetVersions(byte targetId)
        {
            GetVersionsInternal(targetId);
        }

        private void GetVersionsInternal(byte targetId)
        {
            _toy.SendApiCommand(0x00, 0x02, null, targetId);
        }

        public async System.Threading.Tasks.Task GetVersionsAsync()
        {
            byte targetId = 0xFF;
            await GetVersionsInternalAsync(targetId);
        }

        public async System.Threading.Tasks.Task GetVersionsAsync(byte targetId)
        {
            await GetVersionsInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetVersionsInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x00, 0x02, null, targetId);
        }
    }
}
