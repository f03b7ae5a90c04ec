/*
 * Takes a ResetStrategies value, 0x01 or 0x02 by its members, on both the void form and the Task
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IResetWithParametersCommand
    {
        void ResetWithParameters(ResetStrategies resetStrategy);
        Task ResetWithParametersAsync(ResetStrategies resetStrategy);
    }
}
