/*
 * An internal callback that shares SetDataStreamingResponseEventArgs with the public
 * ISetDataStreamingResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetDataStreamingResponse {
        void OnSetDataStreamingResponse( SetDataStreamingResponseEventArgs args );
    }
}
