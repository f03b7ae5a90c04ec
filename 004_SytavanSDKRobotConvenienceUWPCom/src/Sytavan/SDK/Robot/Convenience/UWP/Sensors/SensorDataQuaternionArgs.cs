/*
 * A four-value sensor event that maps the array in order to Q0 through Q3. Its ToString prints
 * only the values in parentheses, for example "(1, 0, 0, 0)", and overrides the labeled form the
 * base class would produce.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataQuaternionArgs : SensorDataArgs
    {
        public SensorDataQuaternionArgs(float[] data) : base(data, 4)
        {
            Q0 = data[0];
            Q1 = data[1];
            Q2 = data[2];
            Q3 = data[3];
        }

        public float Q0 { get; private set; }

        public float Q1 { get; private set; }

        public float Q2 { get; private set; }

        public float Q3 { get; private set; }

        public override string ToString()
        {
            return "(" + Q0.ToString() +
                    ", " + Q1.ToString() +
                    ", " + Q2.ToString() +
                    ", " + Q3.ToString() + ")";
        }
    }
}
