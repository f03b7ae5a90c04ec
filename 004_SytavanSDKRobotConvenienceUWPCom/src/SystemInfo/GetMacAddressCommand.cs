/*
 * Asks the toy for its MAC address and hands it back to the toy as a string in an event. The
 * constructor registers this instance under 0x11, 0x06, the same pair the send methods use.
 * HandleApiReponse decodes the string from the start of the payload with SytavanUtilities and
 * forwards it only if the toy implements IOnGetMacAddressResponse. The synchronous and awaitable
 * overloads send the same empty request.
 */
using System;
using System.Collections.Generic;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetMacAddressCommand : IGetMacAddressCommand, 
        IGetMacAddressTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetMacAddressCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x06, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty payload ends the call without an event.
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // SytavanUtilities finds where the string bytes end, so its length comes from the
            // data rather than a fixed size.
            List<byte> strBytes = SytavanUtilities.GetStringBytes(dataList, currentPosition);
            // Turning the bytes into text is a separate step from finding them; strBytes.Count is
            // the number of payload bytes used.
            String sMAC = SytavanUtilities.GetStringFromBytes(strBytes);
            currentPosition += strBytes.Count;

            GetMacAddressResponseEventArgs eventArgs = new GetMacAddressResponseEventArgs(new ResponseStatus(source), sMAC);

            if (_toy is IOnGetMacAddressResponse)
                ((IOnGetMacAddressResponse)_toy).OnGetMacAddressResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetMacAddress()
        {
            // 0xFF is the target for the overloads that take none; the others forward targetId
            // unchanged.
            byte target = 0xFF;
            GetMacAddressInternal(target);
        }
        public void GetMacAddress(byte targetId)
        {
            GetMacAddressInternal(targetId);
        }

        private void GetMacAddressInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x06, null, targetId);
        }

        public async System.Threading.Tasks.Task GetMacAddressAsync()
        {
            byte target = 0xFF;
            await GetMacAddressInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetMacAddressAsync(byte targetId)
        {
            await GetMacAddressInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetMacAddressInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x06, null, targetId);
        }
    }
}
