/*
 * Pairs a reply status with a boolean factory status. Both are assigned only in the constructor,
 * and their private setters keep outside code from changing either value later.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class GetFactoryModeStatusResponseEventArgs : EventArgs
    {
        public bool FactoryStatus
        {
            get;
            private set;
        }
        
        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public GetFactoryModeStatusResponseEventArgs(IResponseStatus responseStatus, bool factoryStatus)
        {
            FactoryStatus = factoryStatus;
            ResponseStatus = responseStatus;
        }
    }
}
