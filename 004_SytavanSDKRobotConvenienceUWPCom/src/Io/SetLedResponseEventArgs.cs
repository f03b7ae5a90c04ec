/*
 * Carries the status of a set-LED reply to subscribers; the status is fixed at construction and
 * read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public sealed class SetLedResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetLedResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
