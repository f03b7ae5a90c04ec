/*
 * Carries the status of the reply to an enter-factory-mode request, set once in the constructor
 * and read-only outside the class.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class EnterFactoryModeResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public EnterFactoryModeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
