/*
 * Declares only a public event carrying the volume response args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetAudioVolumeResponse
    {
        event EventHandler<GetAudioVolumeResponseEventArgs> GetAudioVolumeResponseHandler;
    }
}
