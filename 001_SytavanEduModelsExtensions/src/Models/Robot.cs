/*
 * Plain data carriers for robot state passed through the app: devices found in a scan with signal
 * readings, colours, power, warnings and firmware update states per robot name, motor thermal
 * readings, matrix animation results, and errors raised by a user's JavaScript program. None of
 * these classes contains logic beyond holding values.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;

namespace Sytavan.Edu.Models
{
    public class ScanningRobot
    {
        public string ToyName { get; set; }
        public int Rssi { get; set; }
        public double AvgRssi { get; set; }
        public string? ImagePath { get; set; }
    }

    public class RobotColor
    {
        /// <summary>
        /// Each channel is a byte, so it ranges from 0 to 255.
        /// </summary>
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
    }

    public class RobotPower
    {
        /// <summary>
        /// Nullable, so a power report can carry a state without a level.
        /// </summary>
        public RobotPowerLevel? RobotPowerLevel { get; set; }
        public RobotPowerState RobotPowerState { get; set; }
        public object State { get; set; }
        public float Value { get; set; }
    }

    public class RobotWarning
    {
        public string? RobotName { get; set; }
        public RobotWarningState State { get; set; }
    }

    public class RobotFirmwareUpdateStatus
    {
        public string? RobotName { get; set; }
        public RobotFirmwareUpdateState State { get; set; }
    }

    public class ThermalProtectionResponse
    {
        public ThermalProtectionStatus LeftMotorStatus { get; set; }
        public ThermalProtectionStatus RightMotorStatus { get; set; }
        public float LeftMotorTemperature { get; set; }
        public float RightMotorTemperature { get; set; }
    }

    public class SaveMatrixAnimationsResponse
    {
        public bool Success { get; set; }
        public int NumberFrames { get; set; }
    }

    public class AnimationFramesLoadedResponse
    {
        public bool Complete { get; set; }
        public int Index { get; set; }
    }

    /// <summary>An error the user's JavaScript program raised, as the editors show it.</summary>
    public class JavaScriptErrorObject
    {
        /// <summary>
        /// The lower-case property names serialize unchanged as message, line and column under
        /// default naming.
        /// </summary>
        public JavaScriptErrorObject(string message, int line, int column)
        {
            this.message = message;
            this.line = line;
            this.column = column;
        }

        public string message { get; set; }
        public int line { get; set; }
        public int column { get; set; }
    }
}
