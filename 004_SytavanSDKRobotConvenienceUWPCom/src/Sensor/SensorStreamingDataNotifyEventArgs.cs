using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => SensorStreamingDataNotifyEventHandler.
    /// </summary>
    public sealed class SensorStreamingDataNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Values for the sensor data that are streamed.
        /// </summary>
        public float[] SensorData { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="sensorData">Values for the sensor data that are streamed.</param>
        public SensorStreamingDataNotifyEventArgs(IResponseStatus responseStatus, float[] sensorData)
        {
            // The array reference is stored directly rather than copied, so any later change to
            // the caller's array is visible to subscribers.
            SensorData = sensorData;

            ResponseStatus = responseStatus;
        }
    }
}
