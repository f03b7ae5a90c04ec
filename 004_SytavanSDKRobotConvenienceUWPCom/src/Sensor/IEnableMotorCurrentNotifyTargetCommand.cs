/*
 * Same pair as IEnableMotorCurrentNotifyCommand, plus a trailing byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableMotorCurrentNotifyTargetCommand
    {
        void EnableMotorCurrentNotify(bool isEnabled, byte targetId);
        Task EnableMotorCurrentNotifyAsync(bool isEnabled, byte targetId);
    }
}
