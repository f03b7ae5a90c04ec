/*
 * An internal callback and a public event share the GPIO-output setup response args type, so the
 * payload the callback takes matches the one subscribers see.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnSetPinAsGpioOutputResponse
    {
        void OnSetPinAsGpioOutputResponse(SetPinAsGpioOutputResponseEventArgs args);
    }

    public interface ISetPinAsGpioOutputResponse
    {
        event EventHandler<SetPinAsGpioOutputResponseEventArgs> SetPinAsGpioOutputResponseHandler;
    }
}
