/*
 * Sends a three-byte drive command made of a yaw angular velocity, a linear velocity and a flags
 * byte, and turns the toy's reply into an event. The constructor registers the instance as
 * response handler for ids 0x16/0x35, the same pair the send methods pass to the toy. Each public
 * overload, sync or async, only chooses the target id, either the caller's or 0xFF, before a
 * private builder packs the bytes in fixed order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveRcNormalizedCommand : IDriveRcNormalizedCommand, IDriveRcNormalizedTargetCommand,
        IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveRcNormalizedCommand(Toy toy)
        {
            _toy = toy;
            // Uses the same id pair as the send calls below; changing one without the other breaks
            // the pairing.
            _toy.RegisterApiResponseHandler(0x16, 0x35, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the source byte is used; the payload bytes are ignored. The reply reaches the
            // toy only if it implements the matching response interface.
            var eventArgs = new DriveRcNormalizedResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveRcNormalizedResponse)?.OnDriveRcNormalizedResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity,
            byte flags)
        {
            var targetId = (byte) 0xFF;
            DriveRcNormalizedInternal(yawAngularVelocity, linearVelocity, flags, targetId);
        }

        public void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity,
            byte flags, byte targetId)
        {
            DriveRcNormalizedInternal(yawAngularVelocity, linearVelocity, flags, targetId);
        }

        private void DriveRcNormalizedInternal(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags,
            byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            // Signed values go out as their raw two's-complement byte: 127 stays 0x7F, -128
            // becomes 0x80.
            apiCommandCommandData.Add((byte) yawAngularVelocity);

            apiCommandCommandData.Add((byte) linearVelocity);

            apiCommandCommandData.Add(flags);

            _toy.SendApiCommand(0x16, 0x35, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity,
            byte flags)
        {
            var targetId = (byte) 0xFF;
            await DriveRcNormalizedInternalAsync(yawAngularVelocity, linearVelocity, flags,
                targetId);
        }

        public async Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity,
            byte flags, byte targetId)
        {
            await DriveRcNormalizedInternalAsync(yawAngularVelocity, linearVelocity, flags, targetId);
        }

        private async Task DriveRcNormalizedInternalAsync(sbyte yawAngularVelocity, sbyte linearVelocity,
            byte flags, byte targetId)
        {
            // Same three-byte layout as the synchronous builder; keep both orders in step.
            var apiCommandCommandData = new List<byte>();

            apiCommandCommandData.Add((byte) yawAngularVelocity);

            apiCommandCommandData.Add((byte) linearVelocity);

            apiCommandCommandData.Add(flags);

            await _toy.SendApiCommandAsync(0x16, 0x35, apiCommandCommandData.ToArray(),
                targetId);
        }
    }
}
