/*
 * Pairs an internal callback with a public EventHandler event. Both are typed on the write-output
 * response args class, so the callback and the subscribers get one payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnWriteGpioOutputResponse
    {
        void OnWriteGpioOutputResponse(WriteGpioOutputResponseEventArgs args);
    }

    public interface IWriteGpioOutputResponse
    {
        event EventHandler<WriteGpioOutputResponseEventArgs> WriteGpioOutputResponseHandler;
    }
}
