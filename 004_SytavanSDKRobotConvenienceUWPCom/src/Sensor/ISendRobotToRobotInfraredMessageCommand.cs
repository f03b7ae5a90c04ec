/*
 * Robot-to-robot infrared send that takes a code byte and four strengths ordered front-left,
 * front-right, back-right, back-left. This is the same sequence InfraredSensorLocations assigns
 * from lowest byte to highest, and both forms share it.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendRobotToRobotInfraredMessageCommand
    {
        void SendRobotToRobotInfraredMessage(byte infraredCode, byte frontLeftStrength, byte frontRightStrength, byte backRightStrength, byte backLeftStrength);
        Task SendRobotToRobotInfraredMessageAsync(byte infraredCode, byte frontLeftStrength, byte frontRightStrength, byte backRightStrength, byte backLeftStrength);
    }
}
