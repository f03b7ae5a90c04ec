/*
 * A two-value sensor event split into Left and then Right. Its ToString prints "(Left: a, Right:
 * b)" in place of the base class's type-based text.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataBackEmfArgs : SensorDataArgs
    {
        public SensorDataBackEmfArgs(float[] data) : base(data, 2)
        {
            Left = data[0];
            Right = data[1];
        }

        public float Left { get; private set; }

        public float Right { get; private set; }

        public override string ToString()
        {
            return "(" + "Left: " + Left.ToString() +
                    ", Right: " + Right.ToString() + ")";
        }
    }
}
