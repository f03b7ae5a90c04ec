/*
 * Builds and sends the payload for command pair 0x15, 0x03, which carries a text, two RGB colors
 * and a font index, and turns the reply into a SetDisplayText response event. The constructor
 * registers the instance for that pair so replies reach HandleApiReponse. The four public
 * overloads reduce to one synchronous and one asynchronous internal method that assemble identical
 * payloads. The overloads without a target id use 0xFF. Any change to the byte layout has to be
 * made in both internal methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class SetDisplayTextCommand : ISetDisplayTextCommand, ISetDisplayTextTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetDisplayTextCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x15, 0x03, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply payload is not read; the event carries only the status made from the
            // source byte.
            var e = new SetDisplayTextResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnSetDisplayTextResponse)?.OnSetDisplayTextResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex)
        {
            byte targetId = 0xFF;
            SetDisplayTextInternal(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        }

        public void SetDisplayText(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId)
        {
            SetDisplayTextInternal(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        }

        /// <summary>
        /// Payload layout: the text bytes, then text red, green, blue, then background red, green,
        /// blue, then two font-index bytes. Its length is therefore the text byte count plus eight.
        /// </summary>
        private void SetDisplayTextInternal(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId)
        {
            var data = new List<byte>();

            // Add the text first.
            byte[] textArr = SytavanUtilities.ToIso88591ByteArray(text);
            // This method adds no length field or separator after the text, so the six color bytes
            // follow directly after whatever the helper returned.
            data.AddRange(textArr);

            // Add the rest of the parameters
            data.Add(textColorRed);
            data.Add(textColorGreen);
            data.Add(textColorBlue);
            data.Add(backgroundColorRed);
            data.Add(backgroundColorGreen);
            data.Add(backgroundColorBlue);

            // Font Index is a uint16.
            byte[] fontIndexArr = BitConverter.GetBytes((UInt16)fontIndex);
            // GetBytes yields the host's byte order, and reversing gives high byte first on a
            // little-endian host. E.g. a font index of 1 gives 0x01 0x00, which is reversed to
            // 0x00 0x01.
            Array.Reverse(fontIndexArr);
            data.AddRange(fontIndexArr);

            // Any reply for 0x15, 0x03 is handled by HandleApiReponse through the registration
            // made in the constructor, not by this method.
            _toy.SendApiCommand(0x15, 0x03, data.ToArray(), targetId);
        }

        public async System.Threading.Tasks.Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex)
        {
            byte targetId = 0xFF;
            await SetDisplayTextInternalAsync(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        }

        public async System.Threading.Tasks.Task SetDisplayTextAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId)
        {
            await SetDisplayTextInternalAsync(text, textColorRed, textColorGreen, textColorBlue, backgroundColorRed, backgroundColorGreen, backgroundColorBlue, fontIndex, targetId);
        }

        private async System.Threading.Tasks.Task SetDisplayTextInternalAsync(string text, byte textColorRed, byte textColorGreen, byte textColorBlue, byte backgroundColorRed, byte backgroundColorGreen, byte backgroundColorBlue, FontIndices fontIndex, byte targetId)
        {
            var data = new List<byte>();

            // Add the text first.
            byte[] textArr = SytavanUtilities.ToIso88591ByteArray(text);
            data.AddRange(textArr);

            // Add the rest of the parameters
            data.Add(textColorRed);
            data.Add(textColorGreen);
            data.Add(textColorBlue);
            data.Add(backgroundColorRed);
            data.Add(backgroundColorGreen);
            data.Add(backgroundColorBlue);

            // Font Index is a uint16.
            byte[] fontIndexArr = BitConverter.GetBytes((UInt16)fontIndex);
            // Uses the same reversal as the synchronous path; the two payloads must stay alike
            // byte for byte.
            Array.Reverse(fontIndexArr);
            data.AddRange(fontIndexArr);

            await _toy.SendApiCommandAsync(0x15, 0x03, data.ToArray(), targetId);
        }
    }
}
