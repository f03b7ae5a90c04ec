/*
 * A second event, separate from IGetSecondaryMainAppVersionResponse, that carries
 * GetSecondaryMainAppVersionNotifyEventArgs rather than response args.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMainAppVersionNotify {
        event EventHandler<GetSecondaryMainAppVersionNotifyEventArgs> GetSecondaryMainAppVersionNotifyHandler;
    }
}
