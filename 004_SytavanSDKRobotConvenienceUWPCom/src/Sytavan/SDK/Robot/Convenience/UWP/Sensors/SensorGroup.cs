/*
 * Groups sensors under a name and a one-byte mask; the constructor stores all three values as
 * given, without checking the sensor sequence.
 */
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public sealed class SensorGroup
    {
        public string GroupName { get; private set; }
        public byte Mask { get; private set; }
        public IEnumerable<Sensor> Sensors { get; private set; }

        public SensorGroup(string groupName, byte mask, IEnumerable<Sensor> sensors)
        {
            GroupName = groupName;
            Mask = mask;
            Sensors = sensors;
        }
    }
}
