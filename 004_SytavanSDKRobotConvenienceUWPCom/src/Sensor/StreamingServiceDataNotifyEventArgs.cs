using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See events => StreamingServiceDataNotifyEventHandler.
    /// </summary>
    public sealed class StreamingServiceDataNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// The token is a byte set by the caller used to identify the streaming session.
        /// </summary>
        public byte Token { get; private set; }

        /// <summary>
        /// Sensor data that is streamed.
        /// </summary>
        public byte[] SensorData { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="token">Token identifying the streaming session.</param>
        /// <param name="sensorData">Sensor data that is streamed.</param>
        public StreamingServiceDataNotifyEventArgs(IResponseStatus responseStatus, byte token, byte[] sensorData)
        {
            // The token is kept so that subscribers can match this data to the streaming session
            // that produced it.
            Token = token;
            // The byte array is stored by reference, not copied, so changes made by the caller
            // afterwards show through to subscribers.
            SensorData = sensorData;
            ResponseStatus = responseStatus;
        }
    }
}
