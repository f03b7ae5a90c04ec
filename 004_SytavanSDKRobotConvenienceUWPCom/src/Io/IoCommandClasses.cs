/*
 * Links Io device commands to the toy. Each class passes itself to RegisterApiResponseHandler
 * under DeviceId.Io with one IoCommand id, parses replies given to HandleApiReponse, and forwards
 * event args only when the toy implements the matching IOn... interface.
 * EnableColorTapNotifyCommand also sends the one-byte flag for color-tap reports. The other two
 * classes only receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// Receive-only. Its ids come from DeviceId and IoCommand rather than literals.
    /// </summary>
    internal sealed class ColorTapNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ColorTapNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.ColorTapNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // All six fields are required. A null or shorter body is dropped without a callback,
            // and bytes past the sixth are ignored.
            if (data == null || data.Length < 6)
                return;
            int i = 0;
            // The fields come in a fixed order: red, green, blue, confidence, classification id,
            // tap intensity. Each is one raw byte, passed on unscaled.
            var red = data[i++];
            var green = data[i++];
            var blue = data[i++];
            var confidence = data[i++];
            var colorClassificationId = data[i++];
            var tapIntensity = data[i++];
            (_toy as IOnColorTapNotify)?.OnColorTapNotify(new ColorTapNotifyEventArgs(new ResponseStatus(source), red, green, blue, confidence, colorClassificationId, tapIntensity));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    internal sealed class EnableColorTapNotifyCommand : IEnableColorTapNotifyCommand, IEnableColorTapNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableColorTapNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.EnableColorTapNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableColorTapNotifyResponse)?.OnEnableColorTapNotifyResponse(new EnableColorTapNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Without a target, 0xFF is sent as the target id.
        /// </summary>
        public void EnableColorTapNotify(bool isEnabled) => EnableColorTapNotify(isEnabled, 0xFF);
        public void EnableColorTapNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.EnableColorTapNotify, Payload(isEnabled), targetId);
        public Task EnableColorTapNotifyAsync(bool isEnabled) => EnableColorTapNotifyAsync(isEnabled, 0xFF);
        public Task EnableColorTapNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.EnableColorTapNotify, Payload(isEnabled), targetId);

        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            // true gives [0x01] and false gives [0x00].
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    internal sealed class CompressedFramePlayerAnimationCompleteNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal CompressedFramePlayerAnimationCompleteNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.CompressedFramePlayerAnimationCompleteNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the first byte is read, as completeEvent. It is forwarded raw, not mapped to an
            // enum.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            var completeEvent = data[i++];
            (_toy as IOnCompressedFramePlayerAnimationCompleteNotify)?.OnCompressedFramePlayerAnimationCompleteNotify(new CompressedFramePlayerAnimationCompleteNotifyEventArgs(new ResponseStatus(source), completeEvent));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
