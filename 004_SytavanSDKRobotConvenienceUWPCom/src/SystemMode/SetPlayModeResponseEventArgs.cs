/*
 * Carries only the status of a set-play-mode reply, which the handler builds from the reply's
 * source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    public sealed class SetPlayModeResponseEventArgs : EventArgs
    {

        public IResponseStatus ResponseStatus { get; private set; }

        public SetPlayModeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
