/*
 * Describes one discovered toy: its name, signal strength and address.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    /// <summary>
    /// <see cref="ToyFoundEventArgs"/> contains information on a found toy.
    /// </summary>
    public sealed class ToyFoundEventArgs : EventArgs
    {
        public string ToyName { get; }

        /// <summary>
        /// Rssi is the only settable property, so it can be updated after construction while the
        /// name and address stay fixed.
        /// </summary>
        public int Rssi { get; set; }

        public string Address { get; }

        public ToyFoundEventArgs(string toyName, int rssi, string address) {
            this.ToyName = toyName;
            this.Rssi = rssi;
            this.Address = address;
        }

        /// <summary>
        /// Joins the fields with slashes and an L before the signal value. For example, name
        /// "Toy-1", Rssi -60 and address "X" give "Toy-1/L-60/X".
        /// </summary>
        public string ToSDKDiscoveryString() {
            return $"{ToyName}/L{Rssi}/{Address}";
        }
    }
}
