using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events=>GetRgbcSensorValuesResponseEventHandler.
    /// </summary>
    public sealed class GetRgbcSensorValuesResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Red channel sensor value.
        /// </summary>
        public ushort RedChannelValue { get; private set; }

        /// <summary>
        /// Green channel sensor value.
        /// </summary>
        public ushort GreenChannelValue { get; private set; }

        /// <summary>
        /// Blue channel sensor value.
        /// </summary>
        public ushort BlueChannelValue { get; private set; }

        /// <summary>
        /// Clear channel sensor value.
        /// </summary>
        public ushort ClearChannelValue { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="redChannelValue">Red channel sensor value.</param>
        /// <param name="greenChannelValue">Green channel sensor value.</param>
        /// <param name="blueChannelValue">Blue channel sensor value.</param>
        /// <param name="clearChannelValue">Clear channel sensor value.</param>
        public GetRgbcSensorValuesResponseEventArgs(IResponseStatus responseStatus, ushort redChannelValue, ushort greenChannelValue, ushort blueChannelValue, ushort clearChannelValue)
        {
            // The four ushort channels are stored raw, so each value is in the range 0 to 65535,
            // and no scaling is applied.
            RedChannelValue = redChannelValue;

            GreenChannelValue = greenChannelValue;

            BlueChannelValue = blueChannelValue;

            // The clear channel comes last in the argument list, after red, green and blue, and
            // callers must keep that order.
            ClearChannelValue = clearChannelValue;

            ResponseStatus = responseStatus;
        }
    }
}
