/*
 * Four frame-info members whose names end in 8, 16, 32 and 64 bits, mapped to the consecutive
 * codes 0 through 3.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public enum FrameInfoTypes
    {
        CompressedFramePlayerInfoType8Bit = 0x00,
        CompressedFramePlayerInfoType16Bit = 0x01,
        CompressedFramePlayerInfoType32Bit = 0x02,
        CompressedFramePlayerInfoType64Bit = 0x03
    }
}
