/*
 * A single-value sensor event whose one required array element is exposed as AccelOne.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataAccelOneArgs : SensorDataArgs
    {
        public SensorDataAccelOneArgs(float[] data) : base(data, 1)
        {
            this.AccelOne = data[0];
        }

        public float AccelOne { get; private set; }
    }
}
