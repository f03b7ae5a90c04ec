/*
 * An internal callback interface and a public event interface both carry the output-pin response
 * args type, so their payloads match field for field.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnUnsetGpioOutputPinResponse
    {
        void OnUnsetGpioOutputPinResponse(UnsetGpioOutputPinResponseEventArgs args);
    }

    public interface IUnsetGpioOutputPinResponse
    {
        event EventHandler<UnsetGpioOutputPinResponseEventArgs> UnsetGpioOutputPinResponseHandler;
    }
}
