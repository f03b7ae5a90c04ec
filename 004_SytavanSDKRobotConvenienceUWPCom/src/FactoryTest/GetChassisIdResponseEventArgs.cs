/*
 * Pairs a reply status with a 16-bit identifier from the reply. Both are set only by the
 * constructor, so readers outside the class cannot change them.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class GetChassisIdResponseEventArgs : EventArgs
    {
        public ushort Identifier
        {
            get;
            private set;
        }

        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public GetChassisIdResponseEventArgs(IResponseStatus responseStatus, ushort identifier)
        {
            Identifier = identifier;
            ResponseStatus = responseStatus;
        }
    }
}
