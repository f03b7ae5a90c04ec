/*
 * Sets the display rotation by sending a one-byte payload with the pair 21, 11. That is the same
 * one-byte encoding GetDisplayRotationCommand reads back. The constructor registers the object as
 * the reply handler for that pair, and the handler reports only a status built from the source
 * byte, passing it on when the toy implements the matching response interface. Each public method
 * selects a target id, given or 255, and a sync or async send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class SetDisplayRotationCommand : ISetDisplayRotationCommand, ISetDisplayRotationTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal SetDisplayRotationCommand(Toy toy)
        {
            _toy = toy;
            // The same pair as both send calls below.
            _toy.RegisterApiResponseHandler(21, 11, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply carries no values that are read; only the status is forwarded.
            var p = new SetDisplayRotationResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnSetDisplayRotationResponse)?.OnSetDisplayRotationResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetDisplayRotation(DisplayRotations rotation)
        {
            // The default target id is 255.
            byte targetId = 255;
            SetDisplayRotationInternal(rotation, targetId);
        }

        public void SetDisplayRotation(DisplayRotations rotation, byte targetId)
        {
            SetDisplayRotationInternal(rotation, targetId);
        }

        private void SetDisplayRotationInternal(DisplayRotations rotation, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // The enum is cast to a single byte, and the query side casts that byte back to
            // DisplayRotations the same way.
            Data.Add((byte)rotation);
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 11, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task SetDisplayRotationAsync(DisplayRotations rotation)
        {
            byte targetId = 255;
            await SetDisplayRotationInternalAsync(rotation, targetId);
        }

        public async Task SetDisplayRotationAsync(DisplayRotations rotation, byte targetId)
        {
            await SetDisplayRotationInternalAsync(rotation, targetId);
        }

        private async Task SetDisplayRotationInternalAsync(DisplayRotations rotation, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // Builds the same one-byte payload as the synchronous path; keep the two in step.
            Data.Add((byte)rotation);
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 11, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
