/*
 * Sets the display to an RGB color by sending a three-byte payload with the pair 21, 2. The
 * constructor registers the object for replies to that pair. Those replies carry only a status,
 * which is taken from the source byte and forwarded when the toy implements the matching response
 * interface. The four public methods pick a target id, either given or 255, and choose between the
 * sync and async send, and each path builds its own copy of the payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class SetDisplayColorCommand : ISetDisplayColorCommand, ISetDisplayColorTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal SetDisplayColorCommand(Toy toy)
        {
            _toy = toy;
            // The pair here and in both send calls must stay identical.
            _toy.RegisterApiResponseHandler(21, 2, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // No reply data is read; the event reports only the status.
            var p = new SetDisplayColorResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnSetDisplayColorResponse)?.OnSetDisplayColorResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetDisplayColor(byte red, byte green, byte blue)
        {
            // The default target id is 255.
            byte targetId = 255;
            SetDisplayColorInternal(red, green, blue, targetId);
        }

        public void SetDisplayColor(byte red, byte green, byte blue, byte targetId)
        {
            SetDisplayColorInternal(red, green, blue, targetId);
        }

        private void SetDisplayColorInternal(byte red, byte green, byte blue, byte targetId)
        {
            // The payload is exactly three bytes in red, green, blue order, so (255, 128, 0) goes
            // out as FF 80 00.
            List<byte> Data = new List<byte>();
            Data.Add(red);
            Data.Add(green);
            Data.Add(blue);
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 2, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task SetDisplayColorAsync(byte red, byte green, byte blue)
        {
            byte targetId = 255;
            await SetDisplayColorInternalAsync(red, green, blue, targetId);
        }

        public async Task SetDisplayColorAsync(byte red, byte green, byte blue, byte targetId)
        {
            await SetDisplayColorInternalAsync(red, green, blue, targetId);
        }

        private async Task SetDisplayColorInternalAsync(byte red, byte green, byte blue, byte targetId)
        {
            // The same three-byte layout as the synchronous path; a change to one must be made to
            // the other.
            List<byte> Data = new List<byte>();
            Data.Add(red);
            Data.Add(green);
            Data.Add(blue);
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 2, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
