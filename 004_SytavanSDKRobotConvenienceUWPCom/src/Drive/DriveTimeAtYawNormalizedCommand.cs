/*
 * Builds and sends a drive command carrying a yaw, a normalized maximum speed and a duration in
 * seconds, and forwards the toy's reply as an event. The constructor registers the instance as
 * handler for ids 0x16/0x4C, matching the pair the send methods use. Public overloads pick the
 * target id, either the caller's or 0xFF, and call a sync or async builder. Both builders pack the
 * same 7 bytes: a reversed short, one signed byte and a reversed float.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveTimeAtYawNormalizedCommand : IDriveTimeAtYawNormalizedCommand,
        IDriveTimeAtYawNormalizedTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveTimeAtYawNormalizedCommand(Toy toy)
        {
            _toy = toy;
            // Must match the id pair used in both send calls so the registration and the requests
            // agree.
            _toy.RegisterApiResponseHandler(0x16, 0x4C, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The event is built from the source byte only. It is delivered only when the toy
            // implements the response interface; otherwise it is dropped without error.
            var eventArgs = new DriveTimeAtYawNormalizedResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveTimeAtYawNormalizedResponse)?.OnDriveTimeAtYawNormalizedResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds)
        {
            var targetId = (byte) 0xFF;
            DriveTimeAtYawNormalizedInternal(yaw, maxSpeedNormalized, timeSeconds, targetId);
        }

        public void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds,
            byte targetId)
        {
            DriveTimeAtYawNormalizedInternal(yaw, maxSpeedNormalized, timeSeconds, targetId);
        }

        private void DriveTimeAtYawNormalizedInternal(short yaw, sbyte maxSpeedNormalized, float timeSeconds,
            byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            var yawTmp = BitConverter.GetBytes(yaw);
            // Reversal turns the host's little-endian bytes into big-endian: yaw -90 (0xFFA6) is
            // sent as FF A6.
            Array.Reverse(yawTmp);

            apiCommandCommandData.AddRange(yawTmp);

            // The sbyte is cast bit for bit, so a negative speed such as -1 becomes 0xFF.
            apiCommandCommandData.Add((byte) maxSpeedNormalized);

            var timeSecondsTmp = BitConverter.GetBytes(timeSeconds);
            // The float is reversed the same way: 2.5f (0x40200000) goes out as 40 20 00 00 on a
            // little-endian host.
            Array.Reverse(timeSecondsTmp);

            apiCommandCommandData.AddRange(timeSecondsTmp);

            _toy.SendApiCommand(0x16, 0x4C, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds)
        {
            var targetId = (byte) 0xFF;
            await DriveTimeAtYawNormalizedInternalAsync(yaw, maxSpeedNormalized, timeSeconds, targetId);
        }

        public async Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds,
            byte targetId)
        {
            await DriveTimeAtYawNormalizedInternalAsync(yaw, maxSpeedNormalized, timeSeconds, targetId);
        }

        private async Task DriveTimeAtYawNormalizedInternalAsync(short yaw, sbyte maxSpeedNormalized,
            float timeSeconds, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            // Same field order and byte order as the synchronous builder; both must change
            // together.
            var yawTmp = BitConverter.GetBytes(yaw);
            Array.Reverse(yawTmp);

            apiCommandCommandData.AddRange(yawTmp);

            apiCommandCommandData.Add((byte) maxSpeedNormalized);

            var timeSecondsTmp = BitConverter.GetBytes(timeSeconds);
            Array.Reverse(timeSecondsTmp);

            apiCommandCommandData.AddRange(timeSecondsTmp);

            await _toy.SendApiCommandAsync(0x16, 0x4C, apiCommandCommandData.ToArray(), targetId);
        }
    }
}
