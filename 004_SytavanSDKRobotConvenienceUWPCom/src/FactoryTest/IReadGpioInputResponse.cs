/*
 * An internal callback interface and a public event interface are linked by the same GPIO-input
 * response args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnReadGpioInputResponse
    {
        void OnReadGpioInputResponse(ReadGpioInputResponseEventArgs args);
    }

    public interface IReadGpioInputResponse
    {
        event EventHandler<ReadGpioInputResponseEventArgs> ReadGpioInputResponseHandler;
    }
}
