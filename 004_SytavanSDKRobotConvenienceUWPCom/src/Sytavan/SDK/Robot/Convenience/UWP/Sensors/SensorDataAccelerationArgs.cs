/*
 * A three-axis acceleration event that also stores the Euclidean length of X, Y and Z; 3, 4, 0
 * gives a Magnitude of 5.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataAccelerationArgs : SensorData3AxisArgs
    {
        public SensorDataAccelerationArgs(float[] data) : base(data)
        {
            var magnitude = Math.Sqrt(this.X * this.X + this.Y * this.Y + this.Z * this.Z);
            this.Magnitude = (float)magnitude;
        }

        public float Magnitude { get; private set; }
    }
}
