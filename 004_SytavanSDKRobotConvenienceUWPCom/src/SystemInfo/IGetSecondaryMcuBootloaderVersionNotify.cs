/*
 * The notify event for this query, separate from IGetSecondaryMcuBootloaderVersionResponse and
 * using its own args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMcuBootloaderVersionNotify {
        event EventHandler<GetSecondaryMcuBootloaderVersionNotifyEventArgs> GetSecondaryMcuBootloaderVersionNotifyHandler;
    }
}
