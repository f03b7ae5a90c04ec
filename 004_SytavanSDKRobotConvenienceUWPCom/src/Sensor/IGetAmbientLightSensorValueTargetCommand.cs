/*
 * Ambient light value request that takes a targetId byte, in a void form and an awaitable Task
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetAmbientLightSensorValueTargetCommand
    {
        void GetAmbientLightSensorValue(byte targetId);
        Task GetAmbientLightSensorValueAsync(byte targetId);
    }
}
