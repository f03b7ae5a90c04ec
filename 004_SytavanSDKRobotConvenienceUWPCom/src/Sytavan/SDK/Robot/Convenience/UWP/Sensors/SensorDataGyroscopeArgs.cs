/*
 * A three-axis gyroscope event whose Magnitude uses only X and Y: X 3, Y 4, Z 12 gives 5.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataGyroscopeArgs : SensorData3AxisArgs
    {
        public SensorDataGyroscopeArgs(float[] data) : base(data)
        {
            var magnitude = Math.Sqrt(this.X * this.X + this.Y * this.Y);
            this.Magnitude = (float)magnitude;
        }

        public float Magnitude { get; private set; }
    }
}
