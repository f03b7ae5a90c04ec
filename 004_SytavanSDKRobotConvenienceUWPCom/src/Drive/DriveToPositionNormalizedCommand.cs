/*
 * Builds and sends a drive-to-position command carrying a yaw angle, x and y floats, a signed
 * linear speed and a flags byte, and passes the reply on as an event. The constructor registers
 * the instance for ids 0x16/0x39, the same pair the send methods use. Overloads without a target
 * id pass 0xFF. A private builder, sync or async, then packs a 12-byte payload: 2 bytes of yaw, 4
 * of x, 4 of y, 1 of speed and 1 of flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveToPositionNormalizedCommand : IDriveToPositionNormalizedCommand,
        IDriveToPositionNormalizedTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveToPositionNormalizedCommand(Toy toy)
        {
            _toy = toy;
            // Keep this id pair identical to the one in both send calls.
            _toy.RegisterApiResponseHandler(0x16, 0x39, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Reply bytes are ignored; only a status from the source byte is passed on, and only
            // if the toy implements the response interface.
            var eventArgs = new DriveToPositionNormalizedResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveToPositionNormalizedResponse)?.OnDriveToPositionNormalizedResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveToPositionNormalized(short yawAngle, float x, float y, sbyte linearSpeed,
            byte flags)
        {
            var targetId = (byte) 0xFF;
            DriveToPositionNormalizedInternal(yawAngle, x, y, linearSpeed, flags, targetId);
        }

        public void DriveToPositionNormalized(short yawAngle, float x, float y, sbyte linearSpeed,
            byte flags, byte targetId)
        {
            DriveToPositionNormalizedInternal(yawAngle, x, y, linearSpeed, flags, targetId);
        }

        private void DriveToPositionNormalizedInternal(short yawAngle, float x, float y, sbyte linearSpeed,
            byte flags, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            var yawAngleTmp = BitConverter.GetBytes(yawAngle);
            // Host-order bytes are reversed to big-endian on a little-endian host: yaw 180
            // (0x00B4) goes out as 00 B4.
            Array.Reverse(yawAngleTmp);

            apiCommandCommandData.AddRange(yawAngleTmp);

            var xTmp = BitConverter.GetBytes(x);
            // Each coordinate is reversed separately, x before y. For example, x = 1.0f goes out
            // as 3F 80 00 00.
            Array.Reverse(xTmp);

            apiCommandCommandData.AddRange(xTmp);

            var yTmp = BitConverter.GetBytes(y);
            Array.Reverse(yTmp);

            apiCommandCommandData.AddRange(yTmp);

            // Speed goes out as raw bits, so -20 becomes 0xEC; the flags byte follows unchanged.
            apiCommandCommandData.Add((byte) linearSpeed);

            apiCommandCommandData.Add(flags);

            _toy.SendApiCommand(0x16, 0x39, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveToPositionNormalizedAsync(short yawAngle, float x, float y,
            sbyte linearSpeed, byte flags)
        {
            var targetId = (byte) 0xFF;
            await DriveToPositionNormalizedInternalAsync(yawAngle, x, y, linearSpeed, flags,
                targetId);
        }

        public async Task DriveToPositionNormalizedAsync(short yawAngle, float x, float y,
            sbyte linearSpeed, byte flags, byte targetId)
        {
            await DriveToPositionNormalizedInternalAsync(yawAngle, x, y, linearSpeed, flags,
                targetId);
        }

        private async Task DriveToPositionNormalizedInternalAsync(short yawAngle, float x, float y,
            sbyte linearSpeed, byte flags, byte targetId)
        {
            // Must keep the same 12-byte order as the synchronous builder.
            var apiCommandCommandData = new List<byte>();

            var yawAngleTmp = BitConverter.GetBytes(yawAngle);
            Array.Reverse(yawAngleTmp);

            apiCommandCommandData.AddRange(yawAngleTmp);

            var xTmp = BitConverter.GetBytes(x);
            Array.Reverse(xTmp);

            apiCommandCommandData.AddRange(xTmp);

            var yTmp = BitConverter.GetBytes(y);
            Array.Reverse(yTmp);

            apiCommandCommandData.AddRange(yTmp);

            apiCommandCommandData.Add((byte) linearSpeed);

            apiCommandCommandData.Add(flags);

            await _toy.SendApiCommandAsync(0x16, 0x39, apiCommandCommandData.ToArray(),
                targetId);
        }
    }
}
