/*
 * The immutable result of parsing a message string: its one-character type, its name and its
 * key-value arguments. ParseSistr builds it, and MakeSistr can turn it back into text.
 */
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
    internal sealed class ParsedSistr : IParsedSistr
    {
        public char Type { get; private set; }
        public string Name { get; private set; }
        public IDictionary<string, string> DataDictionary { get; private set; }

        public ParsedSistr(char type, string name, IDictionary<string, string> dataDictionary)
        {
            Type = type;
            Name = name;
            DataDictionary = dataDictionary;
        }
    }
}
