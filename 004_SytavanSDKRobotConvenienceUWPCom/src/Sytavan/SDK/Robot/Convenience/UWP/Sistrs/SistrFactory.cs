/*
 * Builds and parses message strings of the form "t:name(k1=v1;k2=v2;)", where t is one character.
 * MakeSistr ends each dictionary entry with ';'. ParseSistr reverses this by splitting on '(',
 * then ';', then at the first '='. It logs an error and returns null on any malformed input
 * instead of throwing. When names and values avoid '(' and ';', parsing a string that MakeSistr
 * produced gives back the same type, name and entries.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
    internal static class SistrFactory
    {
        public static string MakeSistr(IParsedSistr parsedSistr)
        {
            return MakeSistr(parsedSistr.Type, parsedSistr.Name, parsedSistr.DataDictionary);
        }

        /// <summary>
        /// A null dictionary gives empty parentheses, for example "c:stop()", which ParseSistr
        /// reads as an empty dictionary.
        /// </summary>
        public static string MakeSistr(char type, string name, IDictionary<string, string> dataDictionary = null)
        {
            var dataString = string.Empty;
            if (dataDictionary != null)
            {
                var builder = new StringBuilder();

                foreach (var entry in dataDictionary)
                {
                    // Every pair ends in ';', so id=3 and name=x become "id=3;name=x;". The empty
                    // piece after the last ';' is skipped when parsing.
                    builder.AppendFormat("{0}={1};", entry.Key, entry.Value);
                }

                dataString = builder.ToString();
            }

            return MakeSistr(type, name, dataString);
        }

        public static IParsedSistr ParseSistr(string sistr)
        {
            if (sistr == null)
            {
                Logger.SdkLogger.Instance.Error("Could not parse sistr, string is null");
                return null;
            }

            // Together with the length check below, this rejects strings of one character or fewer
            // and strings whose second character is not ':'. For example, "c-stop()" fails here.
            if (sistr.Length > 1 && sistr[1] != ':')
            {
                Logger.SdkLogger.Instance.Error("Could not build Sistr, second character should be ':'");
                return null;
            }

            if (sistr.Length <= 1)
            {
                Logger.SdkLogger.Instance.Error("Could not build Sistr. Sistr string should have more than one character");
                return null;
            }

            var type = sistr[0];
            // The name is the text from index 2 up to the first '('. With no '(' it is the whole
            // remainder, but the split check below then rejects the string.
            var name = sistr.Substring(2).Split('(')[0];
            // The whole string is split, so a '(' anywhere, including inside a value, produces
            // more than two parts and fails the parse.
            var split = sistr.Split('(');
            if (split.Length != 2)
            {
                Logger.SdkLogger.Instance.Error("Could not build Sistr, split by open parenthesis should have length 2");
                return null;
            }

            var inner = split[1];

            // An input with nothing after '(' has an empty inner string, which lacks the ')' too.
            if (inner.Length == 0 || inner[inner.Length - 1] != ')')
            {
                Logger.SdkLogger.Instance.Error("Could not build Sistr, args string is missing closing parenthesis");
                return null;
            }
            inner = inner.Substring(0, inner.Length - 1);

            // Empty pieces, from the trailing ';' or from doubled separators, are skipped by the
            // IsNullOrEmpty test.
            var innerSplit = inner.Split(';');
            var dataDictionary = new Dictionary<string, string>();

            foreach (var current in innerSplit)
            {
                if (!string.IsNullOrEmpty(current))
                {
                    var arg = current.Split('=');
                    // A piece without '=' aborts the whole parse with null rather than returning a
                    // partial dictionary.
                    if (arg.Length < 2)
                    {
                        Logger.SdkLogger.Instance.Error("Could not build Sistr, arg is not of the right format: " + current);
                        return null;
                    }
                    // Only the first '=' separates key from value, so "base64data=QQ==" keeps the
                    // value "QQ==". A repeated key keeps its last value.
                    dataDictionary[arg[0]] = current.Remove(0, arg[0].Length + 1);
                }
            }

            return new ParsedSistr(type, name, dataDictionary);
        }

        private static string MakeSistr(char type, string name, string args)
        {
            return $"{type}:{name}({args})";
        }
    }
}
