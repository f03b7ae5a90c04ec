using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => GetExtendedSensorStreamingMaskResponseEventHandler.
    /// </summary>
    public sealed class GetExtendedSensorStreamingMaskResponseEventArgs : EventArgs
    {
        /// <summary>
        /// A 1 in any bit location indicates that the corresponding packet is to be streamed.
        /// </summary>
        public uint DataMask { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="dataMask">A 1 in any bit location indicates that the corresponding packet is to be streamed.</param>
        public GetExtendedSensorStreamingMaskResponseEventArgs(IResponseStatus responseStatus, uint dataMask)
        {
            // Each set bit in the mask marks one packet for streaming, so a mask of 0 means no
            // packets are selected.
            DataMask = dataMask;

            // The status is stored after the mask, and nothing ties the mask's value to the
            // status.
            ResponseStatus = responseStatus;
        }
    }
}
