/*
 * Event arguments carrying only a response status, which is set once by the constructor and is
 * read-only to outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class EnableExtendedLifeTestResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableExtendedLifeTestResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
