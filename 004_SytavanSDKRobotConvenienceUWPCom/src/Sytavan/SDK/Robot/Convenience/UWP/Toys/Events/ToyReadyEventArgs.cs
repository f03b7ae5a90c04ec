/*
 * Event data that carries the toy the ready event refers to.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    public sealed class ToyReadyEventArgs : EventArgs
    {
        public IToy Toy { get; }
        public ToyReadyEventArgs(IToy toy)
        {
            this.Toy = toy;
        }
    }
}
