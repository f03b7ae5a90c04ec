/*
 * Carries the status of the reply to an exit-factory-mode request; the property is set only by the
 * constructor and read-only outside the class.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class ExitFactoryModeResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public ExitFactoryModeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
