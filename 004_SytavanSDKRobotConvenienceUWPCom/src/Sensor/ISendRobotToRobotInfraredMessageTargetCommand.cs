/*
 * Targeted robot-to-robot send takes the code, then strengths front-left, front-right, back-right,
 * back-left, then targetId. All six are bytes, so an argument shifted by one place still compiles
 * in either the void or the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendRobotToRobotInfraredMessageTargetCommand
    {
        void SendRobotToRobotInfraredMessage(byte infraredCode, byte frontLeftStrength, byte frontRightStrength, byte backRightStrength, byte backLeftStrength, byte targetId);
        Task SendRobotToRobotInfraredMessageAsync(byte infraredCode, byte frontLeftStrength, byte frontRightStrength, byte backRightStrength, byte backLeftStrength, byte targetId);
    }
}
