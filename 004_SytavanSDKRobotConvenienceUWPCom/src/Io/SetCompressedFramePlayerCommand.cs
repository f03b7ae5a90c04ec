/*
 * Sends a frame of color bytes to the Io device as command 46 and passes the device's reply to the
 * toy. The constructor registers the instance as the handler for that command, so replies arrive
 * through HandleApiReponse. That method builds a status from the source byte alone and forwards it
 * only if the toy implements IOnSetCompressedFramePlayerResponse. Each public overload funnels
 * into a private helper that builds the payload, and overloads without a targetId pass 255.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerCommand : ISetCompressedFramePlayerCommand, ISetCompressedFramePlayerTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 46, this);
        }

        /// <summary>
        /// The reply payload is not read, and a toy without the matching interface gets no
        /// notification.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetCompressedFramePlayerResponseEventArgs args = new SetCompressedFramePlayerResponseEventArgs(new ResponseStatus(source));

            if (_toy is IOnSetCompressedFramePlayerResponse handler)
                handler.OnSetCompressedFramePlayerResponse(args);
        }

        /// <summary>
        /// Failures reach this empty body, so no event is raised for them.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        public void SetCompressedFramePlayer(byte[] rgbValues)
        {
            byte targetId = 255;
            SetCompressedFramePlayerInternal(rgbValues,targetId);
        }
        public void SetCompressedFramePlayer(byte[] rgbValues, byte targetId)
        {
            SetCompressedFramePlayerInternal(rgbValues, targetId);
        }
        private void SetCompressedFramePlayerInternal(byte[] rgbValues,byte targetId)
        {
            List<byte> parameters = new List<byte>();
            // Copies at most 192 bytes: a 200-byte array sends its first 192, a 10-byte array
            // sends 10, an empty array sends an empty payload, and a null array throws at
            // rgbValues.Length.
            for (int i = 0; i < rgbValues.Length && i < 192;i++)
                parameters.Add(rgbValues[i]);
            _toy.SendApiCommand(DeviceId.Io, 46, parameters.ToArray(), targetId);
        }
        public async Task SetCompressedFramePlayerAsync(byte[] rgbValues)
        {
            byte targetId = 255;
            await SetCompressedFramePlayerInternalAsync(rgbValues,targetId);
        }
        public async Task SetCompressedFramePlayerAsync(byte[] rgbValues, byte targetId)
        {
            await SetCompressedFramePlayerInternalAsync(rgbValues, targetId);
        }
        private async Task SetCompressedFramePlayerInternalAsync(byte[] rgbValues, byte targetId)
        {
            List<byte> parameters = new List<byte>();
            for (int i = 0; i < rgbValues.Length && i < 192; i++)
                parameters.Add(rgbValues[i]);

            await _toy.SendApiCommandAsync(DeviceId.Io, 46, parameters.ToArray(), targetId);
        }
    }
}
