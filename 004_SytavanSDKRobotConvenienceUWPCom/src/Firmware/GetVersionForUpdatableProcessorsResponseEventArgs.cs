/*
 * Holds only the ResponseStatus of a reply, set once in the constructor, with no decoded data from
 * the reply.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class GetVersionForUpdatableProcessorsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        
        public GetVersionForUpdatableProcessorsResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
            
        }
    }
}
