/*
 * Holds the reply status, a 16-bit starting sector and an AudioPlaybackModes value; the
 * constructor takes the status first, unlike the property order, and no property can be set from
 * outside.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PlayAudioFileResponseEventArgs : System.EventArgs {
        public ushort StartingSector { get; private set; }
        
        public AudioPlaybackModes AudioPlaybackMode { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PlayAudioFileResponseEventArgs(API.IResponseStatus responseStatus, ushort startingSector, AudioPlaybackModes audioPlaybackMode) {
            StartingSector = startingSector;
            AudioPlaybackMode = audioPlaybackMode;
            ResponseStatus = responseStatus;
        }
    }
}
