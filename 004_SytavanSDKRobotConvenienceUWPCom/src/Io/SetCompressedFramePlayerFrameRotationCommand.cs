/*
 * Sends a frame rotation choice to the Io device as command 58 and passes the device's reply to
 * the toy. Construction registers the instance as the response handler for that command, so
 * replies can only be routed here once it exists. The sync and async overloads share the same
 * shape: those without a targetId pass 255, and all of them reach a private helper that builds a
 * one-byte payload from the enum.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerFrameRotationCommand : ISetCompressedFramePlayerFrameRotationCommand, ISetCompressedFramePlayerFrameRotationTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerFrameRotationCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 58, this);
        }

        /// <summary>
        /// Only the source byte feeds the status and data is ignored. The event is raised only when
        /// the toy implements IOnSetCompressedFramePlayerFrameRotationResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerFrameRotationResponseEventArgs args = new SetCompressedFramePlayerFrameRotationResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerFrameRotationResponse handler)
                handler.OnSetCompressedFramePlayerFrameRotationResponse(args);
        }

        /// <summary>
        /// Left empty, so failure replies raise nothing.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation)
        {
            byte targetId = 255;
            SetCompressedFramePlayerFrameRotationInternal(frameRotation,targetId);
        }
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation, byte targetId)
        {
            SetCompressedFramePlayerFrameRotationInternal(frameRotation, targetId);
        }
        private void SetCompressedFramePlayerFrameRotationInternal(FrameRotationOptions frameRotation,byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // The enum value is cast to a single byte, so the payload is exactly one byte long. No
            // check is made that the value is one of the named options.
            parameters.Add((byte)frameRotation);
            _toy.SendApiCommand(DeviceId.Io, 58, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation)
        {
            byte targetId = 255;
            await SetCompressedFramePlayerFrameRotationInternalAsync(frameRotation,targetId);
        }
        public async Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation, byte targetId)
        {
            await SetCompressedFramePlayerFrameRotationInternalAsync(frameRotation, targetId);
        }
        /// <summary>
        /// Builds the same payload as the synchronous helper, and the returned task completes when
        /// SendApiCommandAsync does.
        /// </summary>
        private async Task SetCompressedFramePlayerFrameRotationInternalAsync(FrameRotationOptions frameRotation, byte targetId)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)frameRotation);

            await _toy.SendApiCommandAsync(DeviceId.Io, 58, parameters.ToArray(), targetId);
        }
    }
}
