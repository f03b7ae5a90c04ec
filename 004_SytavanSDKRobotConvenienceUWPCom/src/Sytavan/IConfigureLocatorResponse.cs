/*
 * Locator configuration replies reach subscribers as ConfigureLocatorResponseEventArgs through
 * this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IConfigureLocatorResponse {
        event EventHandler<ConfigureLocatorResponseEventArgs> ConfigureLocatorResponseHandler;
    }
}
