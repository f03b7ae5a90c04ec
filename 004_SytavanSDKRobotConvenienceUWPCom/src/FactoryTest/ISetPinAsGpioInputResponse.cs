/*
 * Pairs an internal one-method callback with a public EventHandler event. Both are typed on the
 * same response args class, so the callback and the subscribers share one payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnSetPinAsGpioInputResponse
    {
        void OnSetPinAsGpioInputResponse(SetPinAsGpioInputResponseEventArgs args);
    }

    public interface ISetPinAsGpioInputResponse
    {
        event EventHandler<SetPinAsGpioInputResponseEventArgs> SetPinAsGpioInputResponseHandler;
    }
}
