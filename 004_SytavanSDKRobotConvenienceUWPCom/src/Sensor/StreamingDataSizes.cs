/*
 * Data size codes, with 0 for EightBit, 1 for SixteenBit and 2 for ThirtyTwoBit.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum StreamingDataSizes
    {
        EightBit = 0,
        SixteenBit = 1,
        ThirtyTwoBit = 2
    }
}
