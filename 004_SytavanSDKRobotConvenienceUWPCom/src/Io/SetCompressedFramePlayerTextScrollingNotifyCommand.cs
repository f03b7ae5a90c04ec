/*
 * Receives the device's text-scrolling notification for Io command 60 and passes it to the toy. It
 * has no methods for sending. The registration in the constructor is what routes these
 * notifications here.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal sealed class SetCompressedFramePlayerTextScrollingNotifyCommand : IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetCompressedFramePlayerTextScrollingNotifyCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId.Io, 60, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty payload returns without raising anything, which also keeps the read
            // of the first byte below in range.
            if (data == null || data.Length == 0)
                return;
            List<byte> parameters = new List<byte>(data);
            int x = 0;
            // Only the first byte is read. It is cast to TextScrollingReasonCodes without checking
            // that it names a defined value, and any later bytes are ignored.
            TextScrollingReasonCodes reasonCode = (TextScrollingReasonCodes)parameters.GetRange(x, 1)[0]; x++;
            SetCompressedFramePlayerTextScrollingNotifyEventArgs args = new SetCompressedFramePlayerTextScrollingNotifyEventArgs(new ResponseStatus(source), reasonCode);

            if (_toy is IOnSetCompressedFramePlayerTextScrollingNotify handler)
                handler.OnSetCompressedFramePlayerTextScrollingNotify(args);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
