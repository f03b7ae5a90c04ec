/*
 * Event that publishes SendInfraredMessageResponseEventArgs to subscribers of send responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendInfraredMessageResponse
    {
        event EventHandler<SendInfraredMessageResponseEventArgs> SendInfraredMessageResponseHandler;
    }
}
