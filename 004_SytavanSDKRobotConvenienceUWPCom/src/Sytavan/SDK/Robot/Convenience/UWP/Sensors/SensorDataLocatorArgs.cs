/*
 * A two-value position event holding X and then Y. Its ToString gives the same text as the locator
 * branch in the base class.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataLocatorArgs : SensorDataArgs
    {
        public SensorDataLocatorArgs(float[] data) : base(data, 2)
        {
            X = data[0];
            Y = data[1];
        }

        public float X { get; private set; }

        public float Y { get; private set; }

        public override string ToString()
        {
            return $"SensorDataLocator X: {X} Y: {Y}";
        }
    }
}
