/*
 * The response event for the secondary MCU bootloader version; the Notify interface carries a
 * different args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSecondaryMcuBootloaderVersionResponse {
        event EventHandler<GetSecondaryMcuBootloaderVersionResponseEventArgs> GetSecondaryMcuBootloaderVersionResponseHandler;
    }
}
