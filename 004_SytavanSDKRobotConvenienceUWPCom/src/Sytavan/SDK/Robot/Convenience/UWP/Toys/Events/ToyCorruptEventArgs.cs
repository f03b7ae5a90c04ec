/*
 * Event data that carries the toy the event concerns, exposed through its IToy interface.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    public sealed class ToyCorruptEventArgs : EventArgs
    {
        public IToy Toy { get; }

        public ToyCorruptEventArgs(IToy toy)
        {
            this.Toy = toy;
        }
    }
}
