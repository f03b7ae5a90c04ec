/*
 * Back LED brightness replies reach subscribers as SetBackLedBrightnessResponseEventArgs through
 * this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetBackLedBrightnessResponse {
        event EventHandler<SetBackLedBrightnessResponseEventArgs> SetBackLedBrightnessResponseHandler;
    }
}
