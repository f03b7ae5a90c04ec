/*
 * Sends a two-byte tank-style drive command holding a left and a right signed velocity, and turns
 * the toy's reply into an event. The constructor registers the instance for ids 0x16/0x33, which
 * both send methods also pass. Overloads without a target id pass 0xFF; the sync and async paths
 * then build the same payload and differ only in which toy send method they call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    internal sealed class DriveTankNormalizedCommand : IDriveTankNormalizedCommand, IDriveTankNormalizedTargetCommand,
        IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DriveTankNormalizedCommand(Toy toy)
        {
            _toy = toy;
            // The same id pair is sent by both builders; keep them matching.
            _toy.RegisterApiResponseHandler(0x16, 0x33, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The event holds only a status from the source byte; reply data is not read, and
            // nothing is raised if the toy lacks the response interface.
            var eventArgs = new DriveTankNormalizedResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnDriveTankNormalizedResponse)?.OnDriveTankNormalizedResponse(eventArgs);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void DriveTankNormalized(sbyte leftVelocity, sbyte rightVelocity)
        {
            var targetId = (byte) 0xFF;
            DriveTankNormalizedInternal(leftVelocity, rightVelocity, targetId);
        }

        public void DriveTankNormalized(sbyte leftVelocity, sbyte rightVelocity,
            byte targetId)
        {
            DriveTankNormalizedInternal(leftVelocity, rightVelocity, targetId);
        }

        private void DriveTankNormalizedInternal(sbyte leftVelocity, sbyte rightVelocity,
            byte targetId)
        {
            var apiCommandCommandData = new List<byte>();

            // Left comes before right. Each sbyte is sent as its raw bits, so -50 becomes 0xCE and
            // 50 stays 0x32.
            apiCommandCommandData.Add((byte) leftVelocity);

            apiCommandCommandData.Add((byte) rightVelocity);

            _toy.SendApiCommand(0x16, 0x33, apiCommandCommandData.ToArray(), targetId);
        }

        public async Task DriveTankNormalizedAsync(sbyte leftVelocity, sbyte rightVelocity)
        {
            var targetId = (byte) 0xFF;
            await DriveTankNormalizedInternalAsync(leftVelocity, rightVelocity, targetId);
        }

        public async Task DriveTankNormalizedAsync(sbyte leftVelocity, sbyte rightVelocity,
            byte targetId)
        {
            await DriveTankNormalizedInternalAsync(leftVelocity, rightVelocity, targetId);
        }

        private async Task DriveTankNormalizedInternalAsync(sbyte leftVelocity, sbyte rightVelocity,
            byte targetId)
        {
            // Must produce the same left-then-right bytes as the synchronous builder.
            var apiCommandCommandData = new List<byte>();

            apiCommandCommandData.Add((byte) leftVelocity);

            apiCommandCommandData.Add((byte) rightVelocity);

            await _toy.SendApiCommandAsync(0x16, 0x33, apiCommandCommandData.ToArray(),
                targetId);
        }
    }
}
