/*
 * Holds the ResponseStatus of a reply for the callback. The private setter means only the
 * constructor assigns it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class GetAllUpdatableProcessorsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        
        public GetAllUpdatableProcessorsResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
