/*
 * Asks a toy for two strings under command pair 0x00, 0x11 and raises them as a GetBluetoothInfo
 * response event. The constructor registers the instance for that pair, so a reply to a request
 * from any overload comes back to HandleApiReponse. That method parses the payload and hands the
 * event to the toy when the toy implements IOnGetBluetoothInfoResponse. Requests carry no payload,
 * and the overloads without a target id send to 0xFF.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class GetBluetoothInfoCommand : IGetBluetoothInfoCommand, IGetBluetoothInfoTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetBluetoothInfoCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x00, 0x11, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply is dropped here, so in that case no event is raised at all.
            if (data == null || data.Length == 0) return;

            var trimmedData = new List<byte>(data);
            int dataIndex = 0;

            // The two strings are read in sequence. After the name, the index moves on by the
            // count of bytes returned for the name, so the address is read starting right after
            // them.
            List<byte> nameArr = SytavanUtilities.GetStringBytes(trimmedData, dataIndex);
            string name = SytavanUtilities.GetStringFromBytes(nameArr);
            dataIndex += nameArr.Count;

            List<byte> btleAddressArr = SytavanUtilities.GetStringBytes(trimmedData, dataIndex);
            string btleAddress = SytavanUtilities.GetStringFromBytes(btleAddressArr);
            dataIndex += btleAddressArr.Count;

            // The toy gets nothing if it does not implement the response interface, because the
            // `as` cast yields null and the `?.` call is skipped.
            var e = new GetBluetoothInfoResponseEventArgs(new ResponseStatus(source), name, btleAddress);

            (_toy as IOnGetBluetoothInfoResponse)?.OnGetBluetoothInfoResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void GetBluetoothInfo()
        {
            byte targetId = 0xFF;
            GetBluetoothInfoInternal(targetId);
        }

        public void GetBluetoothInfo(byte targetId)
        {
            GetBluetoothInfoInternal(targetId);
        }

        private void GetBluetoothInfoInternal(byte targetId)
        {
            _toy.SendApiCommand(0x00, 0x11, null, targetId);
        }

        public async System.Threading.Tasks.Task GetBluetoothInfoAsync()
        {
            byte targetId = 0xFF;
            await GetBluetoothInfoInternalAsync(targetId);
        }

        public async System.Threading.Tasks.Task GetBluetoothInfoAsync(byte targetId)
        {
            await GetBluetoothInfoInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetBluetoothInfoInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x00, 0x11, null, targetId);
        }
    }
}
