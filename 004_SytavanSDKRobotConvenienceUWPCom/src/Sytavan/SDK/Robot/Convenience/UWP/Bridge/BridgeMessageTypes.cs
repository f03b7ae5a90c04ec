namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    /// <summary>
    /// Identifies what Toys generated from Bridge Should contain in terms of commands
    /// </summary>
    internal enum BridgeMessageTypes
    {
        /// <summary>
        /// The numeric values may be sent across the bridge, so do not renumber them.
        /// </summary>
        GetBluetoothState = 0,
        GetBuildId = 1
    }
}
