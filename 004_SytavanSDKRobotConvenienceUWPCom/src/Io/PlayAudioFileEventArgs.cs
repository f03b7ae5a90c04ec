/*
 * Holds a status, a 16-bit starting sector and an AudioPlaybackModes value, each assigned once in
 * the constructor; the members match PlayAudioFileResponseEventArgs field for field.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io {
    public sealed class PlayAudioFileEventArgs : System.EventArgs {
        public ushort StartingSector { get; private set; }
        
        public AudioPlaybackModes AudioPlaybackMode { get; private set; }
        
        public API.IResponseStatus ResponseStatus { get; private set; }
        
        public PlayAudioFileEventArgs(API.IResponseStatus responseStatus, ushort startingSector, AudioPlaybackModes audioPlaybackMode) {
            StartingSector = startingSector;
            AudioPlaybackMode = audioPlaybackMode;
            ResponseStatus = responseStatus;
        }
    }
}
