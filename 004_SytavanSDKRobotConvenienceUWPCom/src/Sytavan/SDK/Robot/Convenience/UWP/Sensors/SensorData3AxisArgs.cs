/*
 * A base for three-value sensor events. The base constructor rejects arrays that are not exactly
 * three long, and the values then become X, Y and Z in order.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public abstract class SensorData3AxisArgs : SensorDataArgs
    {
        protected SensorData3AxisArgs(float[] data) : base(data, 3)
        {
            X = data[0];
            Y = data[1];
            Z = data[2];
        }

        public float X { get; private set; }

        public float Y { get; private set; }

        public float Z { get; private set; }
    }
}
