/*
 * Sends the argument-free Io command that resets the compressed frame player animation, and passes
 * the device's reply on to the owning toy. Public sync and async overloads either take a target id
 * or use 255, and each path sends a null payload through the toy. Replies arrive at
 * HandleApiReponse because the constructor registers this object for the command id.
 */
using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
#region Namespace Imports

#endregion

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// ResetCompressedFramePlayerAnimation Command
    /// </summary>
    internal sealed class ResetCompressedFramePlayerAnimationCommand : IResetCompressedFramePlayerAnimationCommand
                                                          , IResetCompressedFramePlayerAnimationTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that carries the command out and receives the response event; fixed for the object's
        /// lifetime.
        /// </summary>
        private readonly Toy _toy;

        internal ResetCompressedFramePlayerAnimationCommand(Toy toy)
        {
            _toy = toy;

            // Ties replies for this Io command id to this instance.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.ResetCompressedFramePlayerAnimation, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Builds the event from the source byte alone, since the reply has no fields. It is
            // forwarded only if the toy implements the response interface.
            var response = new ResetCompressedFramePlayerAnimationResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnResetCompressedFramePlayerAnimationResponse)?.OnResetCompressedFramePlayerAnimationResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void ResetCompressedFramePlayerAnimation()
        {
            // Overloads without a target id send to 255.
            byte targetId = 255;

            ResetCompressedFramePlayerAnimationInternal(targetId);
        }

        public void ResetCompressedFramePlayerAnimation(byte targetId)
        {
            ResetCompressedFramePlayerAnimationInternal(targetId);
        }

        private void ResetCompressedFramePlayerAnimationInternal(byte targetId)
        {
            // No arguments are sent, so the payload is null.
            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.ResetCompressedFramePlayerAnimation, null, targetId);
        }

        public async Task ResetCompressedFramePlayerAnimationAsync()
        {
            byte targetId = 255;

            await ResetCompressedFramePlayerAnimationInternalAsync(targetId);
        }

        public async Task ResetCompressedFramePlayerAnimationAsync(byte targetId)
        {
            await ResetCompressedFramePlayerAnimationInternalAsync(targetId);
        }

        private async Task ResetCompressedFramePlayerAnimationInternalAsync(byte targetId)
        {
            // The async variant awaits the toy's async send with the same null payload.
            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.ResetCompressedFramePlayerAnimation, null, targetId);
        }
    }
}
