/*
 * Data streaming setup replies arrive as SetDataStreamingResponseEventArgs through this event.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetDataStreamingResponse {
        event EventHandler<SetDataStreamingResponseEventArgs> SetDataStreamingResponseHandler;
    }
}
