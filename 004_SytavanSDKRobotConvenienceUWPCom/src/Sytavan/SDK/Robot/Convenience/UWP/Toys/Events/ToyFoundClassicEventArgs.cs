/*
 * Event data for a classic-mode discovery, which carries only the toy's name.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    public sealed class ToyFoundClassicEventArgs : EventArgs
    {
        public string ToyName { get; }

        public ToyFoundClassicEventArgs(string toyName) {
            this.ToyName = toyName;
        }
    }
}
