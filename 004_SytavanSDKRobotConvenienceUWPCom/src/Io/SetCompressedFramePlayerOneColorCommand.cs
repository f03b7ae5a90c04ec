/*
 * Fills the frame player with one color by sending red, green and blue to the Io device as command
 * 47, and passes the device's reply to the toy. The constructor registers this instance for
 * replies to that command. Public overloads without a targetId pass 255. All of them delegate to a
 * private sync or async helper, and both helpers build the same three-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerOneColorCommand : ISetCompressedFramePlayerOneColorCommand, ISetCompressedFramePlayerOneColorTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerOneColorCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 47, this);
        }

        /// <summary>
        /// The reply's data is ignored. A ResponseStatus is made from the source byte and passed on
        /// only if the toy implements IOnSetCompressedFramePlayerOneColorResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerOneColorResponseEventArgs args = new SetCompressedFramePlayerOneColorResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerOneColorResponse handler)
                handler.OnSetCompressedFramePlayerOneColorResponse(args);
        }

        /// <summary>
        /// Empty, so a failed command produces no event.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue)
        {
            byte targetId = 255;
            SetCompressedFramePlayerOneColorInternal(red, green, blue,targetId);
        }
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue, byte targetId)
        {
            SetCompressedFramePlayerOneColorInternal(red, green, blue, targetId);
        }
        private void SetCompressedFramePlayerOneColorInternal(byte red, byte green, byte blue,byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // The order is fixed as red, green, blue, so (255, 128, 0) is sent as [255, 128, 0].
            // The bytes go out as given, with no scaling.
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);
            _toy.SendApiCommand(DeviceId.Io, 47, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue)
        {
            byte targetId = 255;
            await SetCompressedFramePlayerOneColorInternalAsync(red, green, blue,targetId);
        }
        public async Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue, byte targetId)
        {
            await SetCompressedFramePlayerOneColorInternalAsync(red, green, blue, targetId);
        }
        private async Task SetCompressedFramePlayerOneColorInternalAsync(byte red, byte green, byte blue, byte targetId)
        {
            // Must stay in step with the synchronous helper so that both paths send the same
            // bytes.
            List<byte> parameters = new List<byte>();
            parameters.Add(red);
            parameters.Add(green);
            parameters.Add(blue);

            await _toy.SendApiCommandAsync(DeviceId.Io, 47, parameters.ToArray(), targetId);
        }
    }
}
