/*
 * A three-value sensor event read as pitch, roll and yaw in that array order, which differs from
 * the order the properties are declared in.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataAttitudeArgs : SensorDataArgs
    {
        public SensorDataAttitudeArgs(float[] data) : base(data, 3)
        {
            Pitch = data[0];
            Roll = data[1];
            Yaw = data[2];
        }

        public float Roll { get; private set; }

        public float Pitch { get; private set; }

        public float Yaw { get; private set; }
    }
}
