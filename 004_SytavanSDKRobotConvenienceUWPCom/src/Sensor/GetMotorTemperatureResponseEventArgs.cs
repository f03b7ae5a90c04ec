using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>GetMotorTemperatureResponseEventHandler.
    /// </summary>
    public sealed class GetMotorTemperatureResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Temperature of the motor's winding coil.
        /// </summary>
        public float WindingCoilTemperature { get; private set; }

        /// <summary>
        /// Temperature of the motor's case.
        /// </summary>
        public float CaseTemperature { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="windingCoilTemperature">Temperature of the motor's winding coil.</param>
        /// <param name="caseTemperature">Temperature of the motor's case.</param>
        public GetMotorTemperatureResponseEventArgs(IResponseStatus responseStatus, float windingCoilTemperature, float caseTemperature)
        {
            // Both temperatures are stored as raw floats with no unit conversion and no range
            // check.
            WindingCoilTemperature = windingCoilTemperature;

            // The case temperature is a separate argument from the winding coil temperature, and
            // the two are easy to swap because they share the same type.
            CaseTemperature = caseTemperature;

            ResponseStatus = responseStatus;
        }
    }
}
