/*
 * Sets one pixel of the frame player by sending its coordinates and color to the Io device as
 * command 45, and passes the reply to the toy. Registering in the constructor routes replies for
 * that command to HandleApiReponse. Overloads without a targetId pass 255. Every overload reaches
 * a private sync or async helper, and both helpers build the same five-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerPixelCommand : ISetCompressedFramePlayerPixelCommand, ISetCompressedFramePlayerPixelTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerPixelCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 45, this);
        }

        /// <summary>
        /// Ignores data and builds the status from source alone. The toy is notified only when it
        /// implements IOnSetCompressedFramePlayerPixelResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerPixelResponseEventArgs args = new SetCompressedFramePlayerPixelResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerPixelResponse handler)
                handler.OnSetCompressedFramePlayerPixelResponse(args);
        }

        /// <summary>
        /// Empty body, so failures are dropped without an event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue)
        {
            byte targetId = 255;
            SetCompressedFramePlayerPixelInternal(x, y, red, green, blue,targetId);
        }
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, byte targetId)
        {
            SetCompressedFramePlayerPixelInternal(x, y, red, green, blue, targetId);
        }
        private void SetCompressedFramePlayerPixelInternal(byte x, byte y, byte red, byte green, byte blue, byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // The payload order is x, y, red, green, blue, so pixel (3, 5) in pure green goes out
            // as [3, 5, 0, 255, 0]. Coordinates are not checked against any display size here, and
            // the device receives whatever bytes are given.
            parameters.Add(x);
            parameters.Add(y);
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            _toy.SendApiCommand(DeviceId.Io, 45, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue)
        {

            byte targetId = 255;
            await SetCompressedFramePlayerPixelInternalAsync(x, y, red, green, blue,targetId);
        }
        public async Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId)
        {
            await SetCompressedFramePlayerPixelInternalAsync(x, y, red, green, blue, targetId);
        }
        private async Task SetCompressedFramePlayerPixelInternalAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId)
        {
            // Uses the same five-byte layout as the synchronous helper, so any change must be made
            // to both.
            List<byte> parameters = new List<byte>();
            parameters.Add(x);
            parameters.Add(y);
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);

            await _toy.SendApiCommandAsync(DeviceId.Io, 45, parameters.ToArray(), targetId);
        }
    }
}
