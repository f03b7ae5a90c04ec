namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    /// <summary>
    /// Interface for Discovery String Parser (used for unit testing)
    /// </summary>
    internal interface IDiscoveryStringParser
    {
        /// <summary>
        /// Extracts the device name from a discovery string.
        /// </summary>
        string NameFromDiscoveryString(string ds);

        string IdentifierFromDiscoveryString(string ds);

        /// <summary>
        /// RSSI is signed and fits a single byte, typically as a negative dBm value.
        /// </summary>
        sbyte RssiFromDiscoveryString(string ds);
    }
}
