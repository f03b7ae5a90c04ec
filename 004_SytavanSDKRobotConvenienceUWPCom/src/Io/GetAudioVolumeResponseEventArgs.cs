/*
 * Holds a reply's status and a single audio volume byte, both fixed at construction since the
 * setters are private.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class GetAudioVolumeResponseEventArgs : System.EventArgs {
        public byte AudioVolume { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public GetAudioVolumeResponseEventArgs(API.IResponseStatus responseStatus, byte audioVolume) {
            AudioVolume = audioVolume;
            ResponseStatus = responseStatus;
        }
    }
}
