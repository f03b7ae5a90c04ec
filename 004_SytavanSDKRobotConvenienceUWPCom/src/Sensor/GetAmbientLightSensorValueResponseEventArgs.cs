using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => GetAmbientLightSensorValueResponseEventHandler.
    /// </summary>
    public sealed class GetAmbientLightSensorValueResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Ambient light value measured by the sensor in lux.
        /// </summary>
        public float AmbientLightValue { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="ambientLightValue">Ambient light value measured by the sensor in lux.</param>
        public GetAmbientLightSensorValueResponseEventArgs(IResponseStatus responseStatus, float ambientLightValue)
        {
            // The float is stored without any range check, so a negative or NaN value from the
            // caller reaches subscribers unchanged.
            AmbientLightValue = ambientLightValue;
            ResponseStatus = responseStatus;
        }
    }
}
