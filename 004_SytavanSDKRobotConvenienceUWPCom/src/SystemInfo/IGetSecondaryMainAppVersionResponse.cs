/*
 * The response-side event; IGetSecondaryMainAppVersionNotify exposes a separate event with its own
 * args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMainAppVersionResponse {
        event EventHandler<GetSecondaryMainAppVersionResponseEventArgs> GetSecondaryMainAppVersionResponseHandler;
    }
}
