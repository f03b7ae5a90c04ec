/*
 * Pairs a reply status with a 32-bit security challenge value from the reply. Both properties are
 * set once in the constructor and cannot be changed from outside the class afterwards.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class GetFactoryModeChallengeResponseEventArgs : EventArgs
    {
        public uint SecurityChallenge
        {
            get;
            private set;
        }

        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public GetFactoryModeChallengeResponseEventArgs(IResponseStatus responseStatus,
            uint securityChallenge)
        {
            SecurityChallenge = securityChallenge;
            ResponseStatus = responseStatus;
        }
    }
}
