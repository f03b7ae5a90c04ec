/*
 * Declares only a public event whose payload is the list-of-frames response args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetCompressedFramePlayerListOfFramesResponse
    {
        event EventHandler<GetCompressedFramePlayerListOfFramesResponseEventArgs> GetCompressedFramePlayerListOfFramesResponseHandler;
    }
}
