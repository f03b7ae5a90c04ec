/*
 * Three playback modes numbered 0 through 2, with PlayImmediately as the zero default.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public enum AudioPlaybackModes
    {
        PlayImmediately = 0x00,
        PlayOnlyIfNotPlaying = 0x01,
        PlayAfterCurrentSound = 0x02
    }
}
