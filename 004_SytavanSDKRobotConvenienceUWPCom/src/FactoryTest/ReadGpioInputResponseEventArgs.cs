/*
 * Pairs a reply status with a boolean pin state read back from the toy. Both are assigned only by
 * the constructor, and neither can be changed from outside the class.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public sealed class ReadGpioInputResponseEventArgs : EventArgs
    {
        public bool PinState
        {
            get;
            private set;
        }

        public IResponseStatus ResponseStatus
        {
            get;
            private set;
        }

        public ReadGpioInputResponseEventArgs(IResponseStatus responseStatus, bool pinState)
        {
            PinState = pinState;
            ResponseStatus = responseStatus;
        }
    }
}
