/*
 * This event carries EnableSosMessageNotifyResponseEventArgs, and the internal
 * IOnEnableSosMessageNotifyResponse takes the same type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEnableSosMessageNotifyResponse {
        event EventHandler<EnableSosMessageNotifyResponseEventArgs> EnableSosMessageNotifyResponseHandler;
    }
}
