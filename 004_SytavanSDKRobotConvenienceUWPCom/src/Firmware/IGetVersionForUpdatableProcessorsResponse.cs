/*
 * An internal callback interface and a public event interface are joined by the processor-version
 * response args type. Whatever the callback takes has the same shape as what subscribers are
 * handed.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnGetVersionForUpdatableProcessorsResponse
    {
        void OnGetVersionForUpdatableProcessorsResponse(GetVersionForUpdatableProcessorsResponseEventArgs args);
    }

    public interface IGetVersionForUpdatableProcessorsResponse
    {
        event EventHandler<GetVersionForUpdatableProcessorsResponseEventArgs> GetVersionForUpdatableProcessorsResponseHandler;
    }
}
