/*
 * Thermal protection status query that takes a targetId byte and is offered in both void and Task
 * forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetMotorThermalProtectionStatusTargetCommand
    {
        void GetMotorThermalProtectionStatus(byte targetId);
        Task GetMotorThermalProtectionStatusAsync(byte targetId);
    }
}
