/*
 * Delivers the status of a reply together with an ApplicationIds value. Both are set once in the
 * constructor and are read-only to outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public sealed class GetCurrentApplicationIdResponseEventArgs : EventArgs
    {
        public ApplicationIds ApplicationId { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }
        
        public GetCurrentApplicationIdResponseEventArgs(IResponseStatus responseStatus, ApplicationIds applicationId)
        {
            this.ApplicationId = applicationId;
            this.ResponseStatus = responseStatus;
        }
    }
}
