/*
 * Event data naming the toy that failed to connect, passed as its IToy interface.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    public sealed class ToyFailedToConnectEventArgs : EventArgs
    {
        public IToy Toy { get; }

        public ToyFailedToConnectEventArgs(IToy toy)
        {
            this.Toy = toy;
        }
    }
}
