/*
 * This event delivers EraseConfigBlockResponseEventArgs; IOnEraseConfigBlockResponse takes the
 * same args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEraseConfigBlockResponse {
        event EventHandler<EraseConfigBlockResponseEventArgs> EraseConfigBlockResponseHandler;
    }
}
