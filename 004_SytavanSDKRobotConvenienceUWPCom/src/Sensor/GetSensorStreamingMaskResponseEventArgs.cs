using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => GetSensorStreamingMaskResponseEventHandler.
    /// </summary>
    public sealed class GetSensorStreamingMaskResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Interval between the sampling of streaming sensor data.
        /// </summary>
        public ushort Interval { get; private set; }

        /// <summary>
        /// A count of packets to be streamed.
        /// </summary>
        public byte PacketCount { get; private set; }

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
        /// <param name="interval">Interval between the sampling of streaming sensor data.</param>
        /// <param name="packetCount">A count of packets to be streamed.</param>
        /// <param name="dataMask">A 1 in any bit location indicates that the corresponding packet is to be streamed.</param>
        public GetSensorStreamingMaskResponseEventArgs(IResponseStatus responseStatus, ushort interval, byte packetCount, uint dataMask)
        {
            // The interval, count and mask are stored exactly as given, with no cross-checking
            // between them.
            Interval = interval;

            // Because PacketCount is a byte, it can hold at most 255.
            PacketCount = packetCount;

            // Each set bit marks a packet to stream. For example, 0x5 selects packets 0 and 2.
            DataMask = dataMask;

            ResponseStatus = responseStatus;
        }
    }
}
