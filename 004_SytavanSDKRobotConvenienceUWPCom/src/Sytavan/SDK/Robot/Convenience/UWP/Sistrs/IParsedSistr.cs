using System;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
	/// <summary>
	/// String representation of a formatted command
	/// </summary>
	internal interface IParsedSistr
	{
		/// <summary>
		/// A single character marks the kind of sistr.
		/// </summary>
		char Type { get; }
		string Name { get; }

		/// <summary>
		/// Fields of the parsed sistr, by name; every value stays a string.
		/// </summary>
		IDictionary<string,string> DataDictionary { get; }
	}
}
