/*
 * Blocking and Task-returning forms of one call that takes two floats, voltsPerAdcBit and then
 * voltageOffset.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface ISetBatteryCalibrationSlopeAndInterceptCommand
    {
        /// <summary>
        /// By their names, these describe a line where volts equal voltsPerAdcBit times the reading
        /// plus voltageOffset; for example, 0.01 and 0.5 turn 400 into 4.5.
        /// </summary>
        void SetBatteryCalibrationSlopeAndIntercept(float voltsPerAdcBit, float voltageOffset);
        Task SetBatteryCalibrationSlopeAndInterceptAsync(float voltsPerAdcBit, float voltageOffset);
    }
}
