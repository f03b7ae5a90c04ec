/*
 * Event that publishes ResetLocatorXAndYResponseEventArgs to subscribers of reset responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IResetLocatorXAndYResponse
    {
        event EventHandler<ResetLocatorXAndYResponseEventArgs> ResetLocatorXAndYResponseHandler;
    }
}
