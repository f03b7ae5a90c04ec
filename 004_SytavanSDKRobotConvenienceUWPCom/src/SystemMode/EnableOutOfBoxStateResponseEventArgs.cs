/*
 * Carries only the status of an out-of-box-state change, created by the command handler from the
 * reply's source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    public sealed class EnableOutOfBoxStateResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableOutOfBoxStateResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
