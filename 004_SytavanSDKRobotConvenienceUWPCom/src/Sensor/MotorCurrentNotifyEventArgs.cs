using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>MotorCurrentNotifyEventHandler.
    /// </summary>
    public sealed class MotorCurrentNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Current draw in milliamps of the left motor.
        /// </summary>
        public float LeftMotorCurrent { get; private set; }

        /// <summary>
        /// Current draw in milliamps of the right motor.
        /// </summary>
        public float RightMotorCurrent { get; private set; }

        /// <summary>
        /// Uptime of the device in milliseconds.
        /// </summary>
        public ulong UpTime { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="leftMotorCurrent">Current draw in milliamps of the left motor.</param>
        /// <param name="rightMotorCurrent">Current draw in milliamps of the right motor.</param>
        /// <param name="upTime">Uptime of the device in milliseconds.</param>
        public MotorCurrentNotifyEventArgs(IResponseStatus responseStatus, float leftMotorCurrent, float rightMotorCurrent, ulong upTime)
        {
            // Both currents are stored as raw floats, in the milliamps stated in the documentation
            // comments.
            LeftMotorCurrent = leftMotorCurrent;

            RightMotorCurrent = rightMotorCurrent;

            // Because UpTime is a ulong, it cannot practically overflow for any realistic uptime
            // in milliseconds.
            UpTime = upTime;

            // The status is stored last, with no null check.
            ResponseStatus = responseStatus;
        }
    }
}
