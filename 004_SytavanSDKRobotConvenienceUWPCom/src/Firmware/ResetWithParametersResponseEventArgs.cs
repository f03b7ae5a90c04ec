/*
 * Carries just the ResponseStatus of a reply. It is assigned in the constructor and read-only to
 * outside callers.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class ResetWithParametersResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        
        public ResetWithParametersResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
            
        }
    }
}
