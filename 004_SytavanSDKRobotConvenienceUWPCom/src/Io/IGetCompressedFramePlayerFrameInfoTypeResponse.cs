/*
 * Declares only a public event that carries the frame-info-type response args.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerFrameInfoTypeResponse
    {
        event EventHandler<GetCompressedFramePlayerFrameInfoTypeResponseEventArgs> GetCompressedFramePlayerFrameInfoTypeResponseHandler;
    }
}
