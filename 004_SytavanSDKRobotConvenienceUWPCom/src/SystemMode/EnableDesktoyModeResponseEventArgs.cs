/*
 * Carries only the status of a desktoy-mode reply, built by the command handler from the reply's
 * source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    public sealed class EnableDesktoyModeResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableDesktoyModeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
