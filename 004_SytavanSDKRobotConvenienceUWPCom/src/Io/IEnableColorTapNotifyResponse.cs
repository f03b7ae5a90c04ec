/*
 * A public event and an internal callback share the enable-tap response args type. The callback's
 * payload matches what event subscribers receive.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IEnableColorTapNotifyResponse
    {
        event EventHandler<EnableColorTapNotifyResponseEventArgs> EnableColorTapNotifyResponseHandler;
    }

    internal interface IOnEnableColorTapNotifyResponse
    {
        void OnEnableColorTapNotifyResponse(EnableColorTapNotifyResponseEventArgs args);
    }
}
