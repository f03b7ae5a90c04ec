/*
 * RGB color with one byte per channel, so each channel ranges from 0 to 255; Animation uses it for
 * palette entries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations
{
    public sealed class Color
    {
        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }

        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }
    }
}
