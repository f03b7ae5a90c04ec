/*
 * Pairs an internal callback with a public EventHandler event. Both use the same event-args type,
 * so the payload the callback takes has the same shape as the one subscribers see.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnEnableExtendedLifeTestResponse
    {
        void OnEnableExtendedLifeTestResponse(EnableExtendedLifeTestResponseEventArgs args);
    }

    public interface IEnableExtendedLifeTestResponse
    {
        event EventHandler<EnableExtendedLifeTestResponseEventArgs> EnableExtendedLifeTestResponseHandler;
    }
}
