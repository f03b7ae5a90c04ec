/*
 * An immutable description of one value in a streaming service: its index, its name, the minimum
 * and maximum of its range, and an optional modifier string. The four-argument constructor leaves
 * Modifier null, so a null Modifier marks an attribute built without one.
 */
using System;

namespace ElbeVia.Controls {
    public class StreamingServiceAttribute {
        private int _index;
        private string _name;
        private double _minimumValue;
        private double _maximumValue;
        private string _modifier;

        public int Index { get { return _index; } }
        public string Name { get { return _name; } }
        public double MinimumValue { get { return _minimumValue; } }
        public double MaximumValue { get { return _maximumValue; } }
        public string Modifier { get { return _modifier; } }

        public StreamingServiceAttribute(int index, string name, double minimumValue, double maximumValue) {
            _index = index;
            _name = name;
            _minimumValue = minimumValue;
            _maximumValue = maximumValue;
            _modifier = null;
        }

        /// <summary>
        /// This constructor differs from the one above only in storing the given modifier.
        /// </summary>
        public StreamingServiceAttribute(int index, string name, double minimumValue, double maximumValue, string modifier) {
            _index = index;
            _name = name;
            _minimumValue = minimumValue;
            _maximumValue = maximumValue;
            _modifier = modifier;
        }
    }
}
