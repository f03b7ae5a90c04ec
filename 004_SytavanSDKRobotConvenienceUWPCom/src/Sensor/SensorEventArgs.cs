/*
 * Event payloads for sensor notifications and command responses. Each sealed class carries the
 * response status handed back with the event, and the notification classes add decoded fields.
 * Every value is set once in the constructor and is read-only afterwards through private setters.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public sealed class AccelerometerActivityNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public AccelerometerActivityNotifyEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class ClearStreamingServiceResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ClearStreamingServiceResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// A collision notification that carries magnitude, direction and speed for each axis. The
    /// magnitudes are unsigned, so direction is held apart in XIsPositive and YIsPositive rather
    /// than in the sign of the magnitude.
    /// </summary>
    public sealed class CollisionDetectedNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public ushort Axis { get; private set; }
        public ushort XMagnitude { get; private set; }
        public ushort YMagnitude { get; private set; }
        public bool XIsPositive { get; private set; }
        public bool YIsPositive { get; private set; }
        public ushort XSpeed { get; private set; }
        public ushort YSpeed { get; private set; }
        /// <summary>
        /// DeadTime is a single byte, so it holds 0 to 255. Ts is an unsigned 32-bit value kept
        /// exactly as passed.
        /// </summary>
        public byte DeadTime { get; private set; }
        public uint Ts { get; private set; }

        /// <summary>
        /// The ten arguments are positional, and several share the type ushort. A swapped pair of
        /// magnitudes or speeds would compile without any warning, so callers must keep this order.
        /// </summary>
        public CollisionDetectedNotifyEventArgs(IResponseStatus responseStatus, ushort axis, ushort xMagnitude, ushort yMagnitude, bool xIsPositive, bool yIsPositive, ushort xSpeed, ushort ySpeed, byte deadTime, uint ts)
        {
            ResponseStatus = responseStatus;
            Axis = axis;
            XMagnitude = xMagnitude;
            YMagnitude = yMagnitude;
            XIsPositive = xIsPositive;
            YIsPositive = yIsPositive;
            XSpeed = xSpeed;
            YSpeed = ySpeed;
            DeadTime = deadTime;
            Ts = ts;
        }
    }

    /// <summary>
    /// Confidence, Red, Green, Blue and Classification are each a byte from 0 to 255, stored
    /// without scaling.
    /// </summary>
    public sealed class ColorDetectionNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public byte Confidence { get; private set; }
        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }
        public byte Classification { get; private set; }

        /// <summary>
        /// The colour channels come after confidence, in red, green, blue order. All five are
        /// bytes, so swapped arguments still compile.
        /// </summary>
        public ColorDetectionNotifyEventArgs(IResponseStatus responseStatus, byte confidence, byte red, byte green, byte blue, byte classification)
        {
            ResponseStatus = responseStatus;
            Confidence = confidence;
            Red = red;
            Green = green;
            Blue = blue;
            Classification = classification;
        }
    }

    /// <summary>
    /// Like the first two classes above, the configure and enable response classes carry nothing
    /// but ResponseStatus, so a handler reads only that.
    /// </summary>
    public sealed class ConfigureCollisionThresholdResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ConfigureCollisionThresholdResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class ConfigureSensitivityBasedCollisionDetectionResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ConfigureSensitivityBasedCollisionDetectionResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class ConfigureStreamingServiceResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ConfigureStreamingServiceResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class EnableAccelerometerActivityNotifyResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableAccelerometerActivityNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
