/*
 * Builds and sends a drive command carrying a yaw, a normalized maximum velocity and a distance,
 * and passes the toy's reply on as an event. The constructor registers the instance as the
 * response handler for the id pair 0x16/0x49, the same pair both send paths use. The public
 * overloads, sync and async, differ only in whether the caller's target id or 0xFF reaches a
 * private builder. The builder packs a 7-byte payload and hands it to the toy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveDistanceAtYawNormalizedCommand : IDriveDistanceAtYawNormalizedCommand,
        IDriveDistanceAtYawNormalizedTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveDistanceAtYawNormalizedCommand(Toy toy)
        {
            _toy = toy;
            // Registered under the same id pair that the send methods use, so keep the two in step
            // when changing either.
            _toy.RegisterApiResponseHandler(0x16, 0x49, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data and length are ignored; the event carries only a status built from
            // the source byte. If the toy does not implement the response interface, the
            // null-conditional call drops the reply silently.
            var eventArgs = new DriveDistanceAtYawNormalizedResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveDistanceAtYawNormalizedResponse)?.OnDriveDistanceAtYawNormalizedResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters)
        {
            var targetId = (byte) 0xFF;
            DriveDistanceAtYawNormalizedInternal(yaw, maxVelocityNormalized, distanceMeters, targetId);
        }

        public void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters, byte targetId)
        {
            DriveDistanceAtYawNormalizedInternal(yaw, maxVelocityNormalized, distanceMeters, targetId);
        }

        private void DriveDistanceAtYawNormalizedInternal(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters, byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            var yawTmp = BitConverter.GetBytes(yaw);
            // BitConverter follows host byte order, so reversing yields big-endian on a
            // little-endian host. For example, yaw 90 (0x005A) goes out as 00 5A.
            Array.Reverse(yawTmp);

            apiCommandCommandData.AddRange(yawTmp);

            // The cast keeps the two's-complement bits, so -1 is sent as 0xFF and -100 as 0x9C.
            apiCommandCommandData.Add((byte) maxVelocityNormalized);

            var distanceMetersTmp = BitConverter.GetBytes(distanceMeters);
            // The float's four bytes are reversed like the yaw: 1.0f (0x3F800000) goes out as 3F
            // 80 00 00 on a little-endian host.
            Array.Reverse(distanceMetersTmp);

            apiCommandCommandData.AddRange(distanceMetersTmp);

            _toy.SendApiCommand(0x16, 0x49, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters)
        {
            var targetId = (byte) 0xFF;
            await DriveDistanceAtYawNormalizedInternalAsync(yaw, maxVelocityNormalized,
                distanceMeters, targetId);
        }

        public async Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters, byte targetId)
        {
            await DriveDistanceAtYawNormalizedInternalAsync(yaw, maxVelocityNormalized,
                distanceMeters, targetId);
        }

        private async Task DriveDistanceAtYawNormalizedInternalAsync(short yaw, sbyte maxVelocityNormalized,
            float distanceMeters, byte targetId)
        {
            // Builds the same payload as the synchronous builder, yaw then velocity then distance;
            // the two copies must stay identical.
            var apiCommandCommandData = new List<byte>();

            var yawTmp = BitConverter.GetBytes(yaw);
            Array.Reverse(yawTmp);

            apiCommandCommandData.AddRange(yawTmp);

            apiCommandCommandData.Add((byte) maxVelocityNormalized);

            var distanceMetersTmp = BitConverter.GetBytes(distanceMeters);
            Array.Reverse(distanceMetersTmp);

            apiCommandCommandData.AddRange(distanceMetersTmp);

            await _toy.SendApiCommandAsync(0x16, 0x49, apiCommandCommandData.ToArray(),
                targetId);
        }
    }
}
