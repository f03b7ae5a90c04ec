namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    /// <summary>
    /// Display rotation byte of SetDisplayRotation / GetDisplayRotation.
    /// </summary>
    public enum DisplayRotations : byte
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3
    }

    /// <summary>
    /// What the display shows, as reported by GetDisplayMode.
    /// </summary>
    public enum DisplayModes : byte
    {
        Off = 0,
        Color = 1,
        Text = 2,
        Animation = 3,
        LiveSensorData = 4
    }

    /// <summary>
    /// Font of SetDisplayText, sent as a big-endian UInt16.
    /// </summary>
    public enum FontIndices : ushort
    {
        Small = 0,
        Medium = 1,
        Large = 2
    }
}
