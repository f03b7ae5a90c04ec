/*
 * Carries the status of the reply to a play-frequency request; it is set once in the constructor
 * and read-only outside the class.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class PlayFrequencyResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public PlayFrequencyResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
