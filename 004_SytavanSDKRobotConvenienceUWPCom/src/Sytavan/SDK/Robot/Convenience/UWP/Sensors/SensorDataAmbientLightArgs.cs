/*
 * A single-value sensor event exposing its only element as AmbientLight; any other array length
 * throws.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataAmbientLightArgs : SensorDataArgs
    {
        public SensorDataAmbientLightArgs(float[] data) : base(data, 1)
        {
            AmbientLight = data[0];
        }

        public float AmbientLight { get; private set; }
    }
}
