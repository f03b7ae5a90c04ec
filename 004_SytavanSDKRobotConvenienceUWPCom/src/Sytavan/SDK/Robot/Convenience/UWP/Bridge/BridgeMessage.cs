namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    using Sytavan.SDK.Robot.Convenience.UWP.Logger;
    using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Message to/from the Bridge (mobile SDK).
    /// </summary>
    internal class BridgeMessage
    {
        /// <summary>
        /// Gets the type of bridge message.
        /// </summary>
        public BridgeMessageTypes Type { get; private set; }

        /// <summary>
        /// Gets the data for the message.
        /// </summary>
        public IDictionary<string, string> Data { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BridgeMessage"/> class.
        /// </summary>
        /// <param name="type">The type of bridge message.</param>
        /// <param name="data">The data for the message.</param>
        public BridgeMessage(BridgeMessageTypes type, IDictionary<string, string> data)
        {
            Type = type;
            Data = data;
        }

        /// <summary>
        /// Produces a string representation of this object.
        /// </summary>
        /// <returns>A string of the message's type and data.</returns>
        public override string ToString()
        {
            // Produces text like "<state=on;>" with a trailing semicolon after every pair; empty
            // data gives "<>".
            var builder = new StringBuilder("<");
            foreach (var keyValuePair in Data)
            {
                // Throws if Data is null, since the constructor stores whatever it is given.
                builder.AppendFormat("{0}={1};", keyValuePair.Key, keyValuePair.Value);
            }
            builder.Append(">");
            return String.Format("[BridgeMessage: Type={0}, Data={1}]", Type, builder.ToString());
        }
    }
}
