using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters
{
	/// <summary>
	/// Discovery filter: ShouldFilter decides per found toy, and IsClassic reports whether any
	/// classic-specific rule is present.
	/// </summary>
	public interface IToyFilter
	{
		/// <summary>
		/// Returns the dictionary of key/value pairs.
		/// </summary>
		IDictionary<string, string> GetDataDictionary();
		
		/// <summary>
		/// Evaluates the toy against the filter.
		/// </summary>
		bool ShouldFilter(ToyFoundEventArgs toyFoundEventArgs);

		/// <summary>
		/// Returns whether the filter contains, at least, one classic-specific filter.
		/// </summary>
		bool IsClassic();


	}
}
