/*
 * Blocking and Task-returning forms of one argument-free call;
 * SetBatteryCalibrationSlopeAndIntercept is its setter counterpart.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryCalibrationSlopeAndInterceptCommand
    {
        void GetBatteryCalibrationSlopeAndIntercept();
        Task GetBatteryCalibrationSlopeAndInterceptAsync();
    }
}
