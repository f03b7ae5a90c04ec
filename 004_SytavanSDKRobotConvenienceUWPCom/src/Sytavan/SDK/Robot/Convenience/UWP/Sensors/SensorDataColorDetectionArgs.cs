/*
 * A color detection event that takes a validity flag separately from a five-element array. The
 * array holds red, green, blue, an index and a confidence, and ToString prints all six values as
 * fields separated by " | ".
 */
using System;
using System.Text;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public class SensorDataColorDetectionArgs : SensorDataArgs
    {
        private bool _isValid;
        private short _red;
        private short _green;
        private short _blue;
        private short _index;
        private float _confidence;

        public bool IsValid { get { return _isValid; } }
        public short Red { get { return _red; } }
        public short Green { get { return _green; } }
        public short Blue { get { return _blue; } }
        public short Index { get { return _index; } }
        public float Confidence { get { return _confidence; } }

        /// <summary>
        /// IsValid is stored as given, but whatever the flag says, the array must still hold
        /// exactly five values or the base constructor throws.
        /// </summary>
        public SensorDataColorDetectionArgs(bool isValid, float[] data) : base(data, 5)
        {
            _isValid = isValid;
            // The float-to-short casts truncate toward zero, so 12.9 becomes 12; only the
            // confidence keeps its fraction.
            _red = (short)data[0];
            _green = (short)data[1];
            _blue = (short)data[2];
            _index = (short)data[3];
            _confidence = data[4];
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Red: ").Append(Red);
            sb.Append(" | ");
            sb.Append("Green: ").Append(Green);
            sb.Append(" | ");
            sb.Append("Blue: ").Append(Blue);
            sb.Append(" | ");
            sb.Append("Index: ").Append(Index);
            sb.Append(" | ");
            sb.Append("Confidence: ").Append(Confidence);
            sb.Append(" | ");
            sb.Append("IsValid: ").Append(IsValid);
            
            return sb.ToString();
        }
    }
}
