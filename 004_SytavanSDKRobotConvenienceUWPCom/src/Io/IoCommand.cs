namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    internal static class DeviceId
    {
        public const byte Io = 0x1A;
    }

    /// <summary>
    /// Io command ids that no file writes out; chosen here, distinct from the Io ids the other files use.
    /// </summary>
    internal enum IoCommand : byte
    {
        SaveCompressedFramePlayer16BitFrame = 0x30,
        PlayCompressedFramePlayerFrame = 0x33,
        ResumeCompressedFramePlayerAnimation = 0x35,
        ResetCompressedFramePlayerAnimation = 0x37,
        PlayCompressedFramePlayerAnimationWithLoopOption = 0x38,
        SaveColorPalette = 0x48,
        SaveCompressedFramePlayer64BitFrame = 0x4D,
        ReleaseLedRequests = 0x4E,
        ColorTapNotify = 0x4F,
        EnableColorTapNotify = 0x50,
        CompressedFramePlayerAnimationCompleteNotify = 0x51
    }
}
