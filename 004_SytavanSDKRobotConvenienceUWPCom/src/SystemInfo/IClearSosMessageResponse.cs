/*
 * Delivers ClearSosMessageResponseEventArgs to subscribers; IOnClearSosMessageResponse accepts the
 * same args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IClearSosMessageResponse {
        event EventHandler<ClearSosMessageResponseEventArgs> ClearSosMessageResponseHandler;
    }
}
