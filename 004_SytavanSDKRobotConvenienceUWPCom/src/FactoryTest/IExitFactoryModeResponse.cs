/*
 * Pairs an internal one-method callback with a public event, both typed on the same response args
 * class.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnExitFactoryModeResponse
    {
        void OnExitFactoryModeResponse(ExitFactoryModeResponseEventArgs args);
    }

    public interface IExitFactoryModeResponse
    {
        event EventHandler<ExitFactoryModeResponseEventArgs> ExitFactoryModeResponseHandler;
    }
}
