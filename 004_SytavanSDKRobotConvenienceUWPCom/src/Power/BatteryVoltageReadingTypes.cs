/*
 * Four kinds of voltage reading, each a mix of calibrated or uncalibrated and filtered or
 * unfiltered.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum BatteryVoltageReadingTypes
    {
        CalibratedAndFiltered = 0,
        CalibratedAndUnfiltered = 1,
        /// <summary>
        /// The numbers are not separate bits: 1 is unfiltered, but 3 is filtered.
        /// </summary>
        UncalibratedAndUnfiltered = 2,
        UncalibratedAndFiltered = 3
    };
}
