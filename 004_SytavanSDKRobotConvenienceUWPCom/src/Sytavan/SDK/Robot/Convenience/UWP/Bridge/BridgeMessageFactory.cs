namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    using Sytavan.SDK.Robot.Convenience.UWP.Logger;
    using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
    using System;
    using System.Collections.Generic;

    using BridgeMessagesForSistrsDictionary = System.Collections.Generic.IDictionary<string, BridgeMessageTypes>;

    /// <summary>
    /// Creates bridge messages.
    /// </summary>
    internal class BridgeMessageFactory
    {
        /// <summary>
        /// Gets a table of bridge message types for sistr names.
        /// </summary>
        private static readonly BridgeMessagesForSistrsDictionary BridgeMessageTypesForSistrNames = new Dictionary<string, BridgeMessageTypes>(StringComparer.CurrentCultureIgnoreCase)
        {
            { "getbthstate", BridgeMessageTypes.GetBluetoothState },
        };

        /// <summary>
        /// Creates a new bridge message from a parsed sistr.
        /// </summary>
        /// <param name="parsedSistr">The parsed sistr.</param>
        /// <returns>The new bridge message.</returns>
        public static BridgeMessage MakeBridgeMessage(IParsedSistr parsedSistr)
        {
            // Only the 'b' type is recognised; everything else is logged and yields null, so
            // callers must check for null.
            if (parsedSistr.Type == 'b')
            {
                //The sdk only understands a single type of bridge message in the b sistr format.
                if (!BridgeMessageTypesForSistrNames.ContainsKey(parsedSistr.Name))
                {
                    //We don't know this name.
                    SdkLogger.Instance.Error("Could not make an bridge message, the name is not recognized: " + parsedSistr.Name);
                    // Unknown names also yield null rather than throwing.
                    return null;
                }

                //The data with the Bridge message is the name and its data,
                //which is already in the dictionary format.
                return new BridgeMessage(BridgeMessageTypesForSistrNames[parsedSistr.Name], parsedSistr.DataDictionary);
            }
            else
            {
                SdkLogger.Instance.Error("Could not make a bridge message, the type is not recognized: " + parsedSistr.Type);
                return null;
            }
        }
    }
}
