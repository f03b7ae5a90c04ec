namespace SyriDex.Models
{
    /// <summary>
    /// A point of a sensor graph: X is the time or position, Y the value, Z the third axis if any.
    /// </summary>
    public class SensorDataPoint
    {
        public SensorDataPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
