/*
 * Four rotation options coded 0 through 3, with Normal at 0 as the default.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public enum FrameRotationOptions
    {
        Normal = 0x00,
        Rotate90Degrees = 0x01,
        Rotate180Degrees = 0x02,
        Rotate270Degrees = 0x03
    }
}
