/*
 * Pairs an internal callback with a public EventHandler event. Both use the same unrestricted-mode
 * response args type, so each side receives the identical payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnSetUnrestrictedModeResponse
    {
        void OnSetUnrestrictedModeResponse(SetUnrestrictedModeResponseEventArgs args);
    }

    public interface ISetUnrestrictedModeResponse
    {
        event EventHandler<SetUnrestrictedModeResponseEventArgs> SetUnrestrictedModeResponseHandler;
    }
}
