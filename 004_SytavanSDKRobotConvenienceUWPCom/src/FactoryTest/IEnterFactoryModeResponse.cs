/*
 * An internal interface with one callback method and a public interface with one event share a
 * single event-args type for this response.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnEnterFactoryModeResponse
    {
        void OnEnterFactoryModeResponse(EnterFactoryModeResponseEventArgs args);
    }

    public interface IEnterFactoryModeResponse
    {
        event EventHandler<EnterFactoryModeResponseEventArgs> EnterFactoryModeResponseHandler;
    }
}
