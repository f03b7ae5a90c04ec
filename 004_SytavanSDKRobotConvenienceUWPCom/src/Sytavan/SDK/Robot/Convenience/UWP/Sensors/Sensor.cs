/*
 * An immutable record giving one sensor a numeric bit, a name and a modifier string, all set at
 * construction.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public sealed class Sensor
    {
        public Sensor(uint bit, string name, string modifier)
        {
            Bit = bit;
            Name = name;
            Modifier = modifier;
        }

        public uint Bit { get; private set; }

        public string Name { get; private set; }

        public string Modifier { get; private set; }
    }
}
