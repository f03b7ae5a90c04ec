/*
 * A single-value sensor event whose one array element becomes Speed.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataSpeedArgs : SensorDataArgs
    {
        public SensorDataSpeedArgs(float[] data) : base(data, 1)
        {
            this.Speed = data[0];
        }

        public float Speed { get; private set; }
    }
}
