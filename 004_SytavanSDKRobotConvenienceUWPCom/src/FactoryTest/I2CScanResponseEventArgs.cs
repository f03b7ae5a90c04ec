/*
 * Pairs a reply status with a byte array of addresses found. The array is stored as given, not
 * copied, so whoever holds the same array can still change its contents.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class I2CScanResponseEventArgs : EventArgs
    {
        public byte[] TwiAddressFound
        {
            get;
            private set;
        }

        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public I2CScanResponseEventArgs(IResponseStatus responseStatus, byte[] twiAddressFound)
        {
            TwiAddressFound = twiAddressFound;
            ResponseStatus = responseStatus;
        }
    }
}
