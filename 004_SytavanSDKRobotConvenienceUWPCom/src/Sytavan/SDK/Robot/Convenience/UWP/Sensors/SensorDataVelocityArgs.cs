/*
 * A two-value velocity event that holds X and Y and their Euclidean length as Magnitude, so 6, 8
 * gives 10. ToString shows only X and Y.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataVelocityArgs : SensorDataArgs
    {
        public SensorDataVelocityArgs(float[] data) : base(data, 2)
        {
            this.X = data[0];
            this.Y = data[1];
            Magnitude = (float)Math.Sqrt(this.X * this.X + this.Y * this.Y);
        }

        public float X { get; private set; }

        public float Y { get; private set; }

        public float Magnitude { get; private set; }

        public override string ToString()
        {
            return $"SensorDataVelocity X: {X} Y: {Y}";
        }
    }
}
