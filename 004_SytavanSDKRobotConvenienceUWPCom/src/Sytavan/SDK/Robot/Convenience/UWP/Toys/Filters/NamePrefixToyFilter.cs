using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters
{
    /// <summary>
    /// Keeps a toy whose name starts with any of the given prefixes and drops every other toy.
    /// </summary>
    public class NamePrefixToyFilter : IToyFilter
    {
        private string[] _prefixes;

        public IDictionary<string, string> GetDataDictionary()
        {
            return new Dictionary<string, string> { { "name", "prefix" }, { "prefixes", string.Join(",", _prefixes) } };
        }
 
        public NamePrefixToyFilter(string[] namePrefixes)
        {
            // The array is stored as given, so later changes by the caller change what the filter
            // matches.
            this._prefixes = namePrefixes;    
        }

        public bool IsClassic()
        {
            // Classic mode is chosen only when one prefix is exactly "Sytavan", not when a prefix
            // merely starts with it.
            return _prefixes.Contains("Sytavan");
        }

        public bool ShouldFilter(ToyFoundEventArgs toyFoundEventArgs)
        {
            // Matching is ordinal and case-sensitive. An empty prefix array drops every toy, and
            // an empty prefix string keeps every toy.
            return !_prefixes.Any(prefix => toyFoundEventArgs.ToyName.StartsWith(prefix));
        }
    }
}
