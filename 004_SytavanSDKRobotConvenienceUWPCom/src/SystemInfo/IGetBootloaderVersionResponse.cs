/*
 * Delivers bootloader version replies to subscribers as GetBootloaderVersionResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetBootloaderVersionResponse {
        event EventHandler<GetBootloaderVersionResponseEventArgs> GetBootloaderVersionResponseHandler;
    }
}
