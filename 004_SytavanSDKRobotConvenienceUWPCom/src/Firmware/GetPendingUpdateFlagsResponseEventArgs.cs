/*
 * Carries a reply status and an unsigned flags word to a callback. Both properties are fixed by
 * the constructor because their setters are private.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class GetPendingUpdateFlagsResponseEventArgs : EventArgs
    {
        public uint UpdateFlags { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }
        
        public GetPendingUpdateFlagsResponseEventArgs(IResponseStatus responseStatus, uint updateFlags)
        {
            this.UpdateFlags = updateFlags;
            this.ResponseStatus = responseStatus;
        }
    }
}
