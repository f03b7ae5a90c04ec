/*
 * A single-value sensor event whose one array element becomes Angle; any other length throws.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataAngleArgs : SensorDataArgs
    {
        public SensorDataAngleArgs(float[] data) : base(data, 1)
        {
            Angle = data[0];
        }

        public float Angle { get; private set; }
    }
}
