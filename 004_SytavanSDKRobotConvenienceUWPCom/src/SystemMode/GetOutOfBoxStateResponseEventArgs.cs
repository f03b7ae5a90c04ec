/*
 * Holds the result of an out-of-box query. IsEnabled is true when the reply's first byte was
 * nonzero, and ResponseStatus comes from the reply's source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    public sealed class GetOutOfBoxStateResponseEventArgs : EventArgs
    {
        public bool IsEnabled { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetOutOfBoxStateResponseEventArgs(IResponseStatus responseStatus, bool isEnabled)
        {
            IsEnabled = isEnabled;
            ResponseStatus = responseStatus;
        }
    }
}
