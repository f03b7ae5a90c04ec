/*
 * Carries the ResponseStatus of a reply to its handler; it is set in the constructor and cannot be
 * changed by callers afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class ClearPendingUpdateProcessorsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        
        public ClearPendingUpdateProcessorsResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
