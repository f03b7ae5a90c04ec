/*
 * Links an internal one-method callback and a public event through the same input-pin response
 * args type, so both handle one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnUnsetGpioInputPinResponse
    {
        void OnUnsetGpioInputPinResponse(UnsetGpioInputPinResponseEventArgs args);
    }

    public interface IUnsetGpioInputPinResponse
    {
        event EventHandler<UnsetGpioInputPinResponseEventArgs> UnsetGpioInputPinResponseHandler;
    }
}
