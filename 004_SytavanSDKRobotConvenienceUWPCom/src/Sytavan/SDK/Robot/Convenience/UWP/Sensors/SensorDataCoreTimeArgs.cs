/*
 * A single-value sensor event exposing its only array element as Time.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataCoreTimeArgs : SensorDataArgs
    {
        public SensorDataCoreTimeArgs(float[] data) : base(data, 1)
        {
            Time = data[0];
        }

        public float Time { get; private set; }
    }
}
