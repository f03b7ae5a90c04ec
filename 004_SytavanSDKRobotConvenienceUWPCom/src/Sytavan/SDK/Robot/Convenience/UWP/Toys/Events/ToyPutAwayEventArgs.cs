/*
 * Event data for a toy being put away, with a flag telling whether it happened accidentally.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys.Events
{
    public sealed class ToyPutAwayEventArgs : EventArgs
    {
        public IToy Toy { get; }
        public bool IsAccidental { get; }

        public ToyPutAwayEventArgs(IToy toy, bool accidental)
        {
            this.Toy = toy;
            // The constructor's accidental argument is stored unchanged as IsAccidental.
            this.IsAccidental = accidental;
        }
    }
}
