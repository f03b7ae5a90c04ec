/*
 * Requests the main application's version from the toy and hands it back to the toy as three
 * 16-bit numbers. The constructor registers this instance under 0x11, 0x00, which the send methods
 * also use. HandleApiReponse reads three two-byte fields from a six-byte layout in a fixed order.
 * It forwards the event only if the toy implements IOnGetMainAppVersionResponse. The parsing
 * matches the bootloader version reply field for field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetMainAppVersionCommand : IGetMainAppVersionCommand, 
        IGetMainAppVersionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetMainAppVersionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x00, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // The fields are most significant byte first; reversing them lets BitConverter read
            // them on a little-endian host, so 0x00 0x03 becomes 3.
            List<byte> recVer = dataList.GetRange(currentPosition, 2);
            recVer.Reverse();
            ushort recoveryVersion = BitConverter.ToUInt16(recVer.ToArray(), 0);
            currentPosition += 2;

            List<byte> verMarker = dataList.GetRange(currentPosition, 2);
            verMarker.Reverse();
            ushort versionMarker = BitConverter.ToUInt16(verMarker.ToArray(), 0);
            currentPosition += 2;

            List<byte> verInfo = dataList.GetRange(currentPosition, 2);
            verInfo.Reverse();
            ushort versionInfo = BitConverter.ToUInt16(verInfo.ToArray(), 0);
            currentPosition += 2;

            // The arguments follow the read order: recovery version, marker, info. The payload is
            // expected to supply all six bytes.
            GetMainAppVersionResponseEventArgs eventArgs = new GetMainAppVersionResponseEventArgs(new ResponseStatus(source), recoveryVersion,
                versionMarker, versionInfo);

            if (_toy is IOnGetMainAppVersionResponse)
                ((IOnGetMainAppVersionResponse)_toy).OnGetMainAppVersionResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetMainAppVersion()
        {
            // Calls without a target send to 0xFF.
            byte target = 0xFF;
            GetMainAppVersionInternal(target);
        }
        public void GetMainAppVersion(byte targetId)
        {
            GetMainAppVersionInternal(targetId);
        }

        private void GetMainAppVersionInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x00, null, targetId);
        }

        public async System.Threading.Tasks.Task GetMainAppVersionAsync()
        {
            byte target = 0xFF;
            await GetMainAppVersionInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetMainAppVersionAsync(byte targetId)
        {
            await GetMainAppVersionInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetMainAppVersionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x00, null, targetId);
        }
    }
}
