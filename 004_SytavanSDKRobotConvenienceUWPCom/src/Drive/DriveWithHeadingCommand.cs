/*
 * Sends a drive command made of a speed byte, a 16-bit heading and a flags byte, and turns the
 * toy's reply into an event. The constructor registers the instance for ids 0x16/0x07, matching
 * the send calls. Overloads choose the caller's target id or 0xFF, then a sync or async builder
 * packs the same four bytes and passes them to the matching toy send method.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveWithHeadingCommand : IDriveWithHeadingCommand, IDriveWithHeadingTargetCommand,
        IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveWithHeadingCommand(Toy toy)
        {
            _toy = toy;
            // Same id pair as both send calls; change them together.
            _toy.RegisterApiResponseHandler(0x16, 0x07, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the source byte feeds the event; if the toy lacks the response interface, the
            // reply is dropped silently.
            var eventArgs = new DriveWithHeadingResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveWithHeadingResponse)?.OnDriveWithHeadingResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveWithHeading(byte speed, ushort heading, byte flags)
        {
            var targetId = (byte) 0xFF;
            DriveWithHeadingInternal(speed, heading, flags, targetId);
        }

        public void DriveWithHeading(byte speed, ushort heading, byte flags, byte targetId)
        {
            DriveWithHeadingInternal(speed, heading, flags, targetId);
        }

        private void DriveWithHeadingInternal(byte speed, ushort heading, byte flags, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            // Speed is already unsigned, so it goes in as is, ahead of the heading.
            apiCommandCommandData.Add(speed);

            var headingTmp = BitConverter.GetBytes(heading);
            // Reversal gives big-endian order on a little-endian host: heading 270 (0x010E) goes
            // out as 01 0E.
            Array.Reverse(headingTmp);

            apiCommandCommandData.AddRange(headingTmp);

            apiCommandCommandData.Add(flags);

            _toy.SendApiCommand(0x16, 0x07, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags)
        {
            var targetId = (byte) 0xFF;
            await DriveWithHeadingInternalAsync(speed, heading, flags, targetId);
        }

        public async Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags, byte targetId)
        {
            await DriveWithHeadingInternalAsync(speed, heading, flags, targetId);
        }

        private async Task DriveWithHeadingInternalAsync(byte speed, ushort heading, byte flags, byte targetId)
        {
            // Same speed, heading, flags order as the synchronous builder; keep both in step.
            var apiCommandCommandData = new List<byte>();

            apiCommandCommandData.Add(speed);

            var headingTmp = BitConverter.GetBytes(heading);
            Array.Reverse(headingTmp);

            apiCommandCommandData.AddRange(headingTmp);

            apiCommandCommandData.Add(flags);

            await _toy.SendApiCommandAsync(0x16, 0x07, apiCommandCommandData.ToArray(), targetId);
        }
    }
}
