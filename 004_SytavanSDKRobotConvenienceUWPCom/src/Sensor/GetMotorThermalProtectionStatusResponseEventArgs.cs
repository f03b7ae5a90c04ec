using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>GetMotorThermalProtectionStatusResponseEventHandler.
    /// </summary>
    public sealed class GetMotorThermalProtectionStatusResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Temperature of the left motor.
        /// </summary>
        public float LeftMotorTemperature { get; private set; }

        /// <summary>
        /// Status of the left motor.
        /// <para>100 (0x64) Left motor OK.</para>
        /// <para>101 (0x65) Left motor has exceeded 110 C. It was shut off and has cooled to less than 105 C.</para>
        /// <para>102 (0x66) Left motor is currently over 110 C. Wait until it is less than 105 C.</para>
        /// </summary>
        public ThermalProtectionStatus LeftMotorStatus { get; private set; }

        /// <summary>
        /// Temperature of the right motor.
        /// </summary>
        public float RightMotorTemperature { get; private set; }

        /// <summary>
        /// Status of the right motor.
        /// <para>100 (0x64) Right motor OK.</para>
        /// <para>101 (0x65) Right motor has exceeded 110 C. It was shut off and has cooled to less than 105 C.</para>
        /// <para>102 (0x66) Right motor is currently over 110 C. Wait until it is less than 105 C.</para>
        /// </summary>
        public ThermalProtectionStatus RightMotorStatus { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="leftMotorTemperature">Temperature of the left motor.</param>
        /// <param name="leftMotorStatus">Status of the left motor.</param>
        /// <param name="rightMotorTemperature">Temperature of the right motor.</param>
        /// <param name="rightMotorStatus">Status of the right motor.</param>
        public GetMotorThermalProtectionStatusResponseEventArgs(IResponseStatus responseStatus, float leftMotorTemperature, ThermalProtectionStatus leftMotorStatus, float rightMotorTemperature, ThermalProtectionStatus rightMotorStatus)
        {
            // The left and right readings are passed as separate pairs of temperature and status,
            // and each pair is stored unchanged.
            LeftMotorTemperature = leftMotorTemperature;

            // The enum is stored without validation, so a value outside 100 to 102 reaches
            // subscribers as-is.
            LeftMotorStatus = leftMotorStatus;

            RightMotorTemperature = rightMotorTemperature;

            // The right status is also stored unchecked. Its meaning follows the same 100 to 102
            // table as the left status.
            RightMotorStatus = rightMotorStatus;

            ResponseStatus = responseStatus;
        }
    }
}
