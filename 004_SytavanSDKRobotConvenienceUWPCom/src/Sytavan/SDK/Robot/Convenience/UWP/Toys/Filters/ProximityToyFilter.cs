/*
 * A discovery filter that uses signal strength: a toy is filtered when its Rssi is below the
 * stored threshold.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters
{
    public class ProximityToyFilter : IToyFilter
    {
        private sbyte _threshold;

        public IDictionary<string, string> GetDataDictionary()
        {
            // The threshold is stored as its decimal text; for example, -70 becomes "-70".
            return new Dictionary<string, string> { { "name", "proximity" }, { "threshold", _threshold.ToString() } };
        }

        public ProximityToyFilter(sbyte threshold)
        {
            this._threshold = threshold;
        }

        public bool IsClassic()
        {
            return false;
        }

        public bool ShouldFilter(ToyFoundEventArgs toyFoundEventArgs)
        {
            // The sbyte threshold widens to int for the comparison. With a threshold of -70, an
            // Rssi of -80 is filtered and -70 passes, because equality is not filtered.
            return toyFoundEventArgs.Rssi < this._threshold;
        }
    }
}
