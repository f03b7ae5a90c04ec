/*
 * Carries a reply status and an array of processor ids. The array reference is stored as passed,
 * with no copy made here.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class GetPendingUpdateForProcessorsResponseEventArgs : EventArgs
    {
        public byte[] ProcessorIds { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }
        
        public GetPendingUpdateForProcessorsResponseEventArgs(IResponseStatus responseStatus, byte[] processorIds)
        {
            this.ProcessorIds = processorIds;
            this.ResponseStatus = responseStatus;
        }
    }
}
