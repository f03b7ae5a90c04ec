/*
 * Same pair as IEnableMotorThermalProtectionStatusNotifyCommand, plus a trailing byte targetId
 * that ranges from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableMotorThermalProtectionStatusNotifyTargetCommand
    {
        void EnableMotorThermalProtectionStatusNotify(bool isEnabled, byte targetId);
        Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled, byte targetId);
    }
}
