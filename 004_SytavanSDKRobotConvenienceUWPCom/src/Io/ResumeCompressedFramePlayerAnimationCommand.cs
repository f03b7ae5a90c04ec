/*
 * Sends the argument-free Io command that resumes the compressed frame player animation, and
 * passes the device's reply on to the owning toy. Public sync and async overloads either take a
 * target id or use 255, and each sends a null payload through the toy. The constructor's
 * registration is what makes replies reach HandleApiReponse.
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
    /// ResumeCompressedFramePlayerAnimation Command
    /// </summary>
    internal sealed class ResumeCompressedFramePlayerAnimationCommand : IResumeCompressedFramePlayerAnimationCommand
                                                          , IResumeCompressedFramePlayerAnimationTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that carries the command out and receives the response event; fixed for the object's
        /// lifetime.
        /// </summary>
        private readonly Toy _toy;

        internal ResumeCompressedFramePlayerAnimationCommand(Toy toy)
        {
            _toy = toy;

            // Ties replies for this Io command id to this instance.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.ResumeCompressedFramePlayerAnimation, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The event is built from the source byte alone, since the reply has no fields. It is
            // forwarded only if the toy implements the response interface.
            var response = new ResumeCompressedFramePlayerAnimationResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnResumeCompressedFramePlayerAnimationResponse)?.OnResumeCompressedFramePlayerAnimationResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void ResumeCompressedFramePlayerAnimation()
        {
            // Overloads without a target id send to 255.
            byte targetId = 255;

            ResumeCompressedFramePlayerAnimationInternal(targetId);
        }

        public void ResumeCompressedFramePlayerAnimation(byte targetId)
        {
            ResumeCompressedFramePlayerAnimationInternal(targetId);
        }

        private void ResumeCompressedFramePlayerAnimationInternal(byte targetId)
        {
            // No arguments are sent, so the payload is null.
            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.ResumeCompressedFramePlayerAnimation, null, targetId);
        }

        public async Task ResumeCompressedFramePlayerAnimationAsync()
        {
            byte targetId = 255;

            await ResumeCompressedFramePlayerAnimationInternalAsync(targetId);
        }

        public async Task ResumeCompressedFramePlayerAnimationAsync(byte targetId)
        {
            await ResumeCompressedFramePlayerAnimationInternalAsync(targetId);
        }

        private async Task ResumeCompressedFramePlayerAnimationInternalAsync(byte targetId)
        {
            // The async variant awaits the toy's async send with the same null payload.
            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.ResumeCompressedFramePlayerAnimation, null, targetId);
        }
    }
}
