/*
 * Requests the bootloader version from the toy and hands it back to the toy as three 16-bit
 * numbers. The constructor registers this instance as the reply handler for 0x11, 0x01, the same
 * pair the send methods use. HandleApiReponse walks the payload with a moving offset and reads
 * three two-byte fields in order. It forwards the event only if the toy implements
 * IOnGetBootloaderVersionResponse. The plain and async Get overloads send the same empty request
 * and differ only in whether the send is awaited.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Namespaces
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetBootloaderVersionCommand : IGetBootloaderVersionCommand, 
        IGetBootloaderVersionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        
        internal GetBootloaderVersionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x11, 0x01, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The payload is expected to hold at least six bytes for the three fields; this check
            // only screens out null or empty input.
            if (data == null || data.Length == 0) { return; }

            List<byte> dataList = new List<byte>(data);

            int currentPosition = 0;

            // Each field arrives most significant byte first. Reversing it before BitConverter
            // reads it gives the right value on a little-endian host, so bytes 0x01 0x02 become
            // 0x0102, or 258.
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

            GetBootloaderVersionResponseEventArgs eventArgs = new GetBootloaderVersionResponseEventArgs(new ResponseStatus(source), recoveryVersion,
                versionMarker, versionInfo);

            if(_toy is IOnGetBootloaderVersionResponse)
                ((IOnGetBootloaderVersionResponse)_toy).OnGetBootloaderVersionResponse(eventArgs);

            return;
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            return;
        }

        public void GetBootloaderVersion()
        {
            // Without a target argument the request goes to target 0xFF.
            byte target = 0xFF;
            GetBootloaderVersionInternal(target);
        }
        public void GetBootloaderVersion(byte targetId)
        {
            GetBootloaderVersionInternal(targetId);
        }

        private void GetBootloaderVersionInternal(byte targetId)
        {
            _toy.SendApiCommand(0x11, 0x01, null,targetId);
        }

        public async System.Threading.Tasks.Task GetBootloaderVersionAsync()
        {
            byte target = 0xFF;
            await GetBootloaderVersionInternalAsync(target);
        }
        public async System.Threading.Tasks.Task GetBootloaderVersionAsync(byte targetId)
        {
            await GetBootloaderVersionInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetBootloaderVersionInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x11, 0x01, null, targetId);
        }
    }
}
