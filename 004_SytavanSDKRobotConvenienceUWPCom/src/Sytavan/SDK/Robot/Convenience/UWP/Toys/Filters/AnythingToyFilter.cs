/*
 * A filter that accepts every found toy: ShouldFilter always returns false, IsClassic is false,
 * and the data dictionary holds only name = any.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters
{
    public class AnythingToyFilter : IToyFilter
    {
        public IDictionary<string, string> GetDataDictionary()
        {
            return new Dictionary<string, string> { { "name", "any" } };
        }

        public bool IsClassic()
        {
            return false;
        }

        public bool ShouldFilter(ToyFoundEventArgs toyFoundEventArgs)
        {
            return false;
        }
    }
}
