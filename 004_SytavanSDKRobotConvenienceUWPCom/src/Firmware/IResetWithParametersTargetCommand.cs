/*
 * Same ResetStrategies argument as the untargeted call, with a byte targetId appended on both the
 * void method and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IResetWithParametersTargetCommand
    {
        void ResetWithParameters(ResetStrategies resetStrategy, byte targetId);
        Task ResetWithParametersAsync(ResetStrategies resetStrategy, byte targetId);
    }
}
