/*
 * Event data pairing a parsed message with an integer object id; both are fixed at construction.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
    internal sealed class ReceivedSistrEventArgs : EventArgs
    {
        public int SistrObjectId { get; private set; }
        public IParsedSistr Sistr { get; private set; }

        public ReceivedSistrEventArgs(int sistrObjectId, IParsedSistr sistr)
        {
            SistrObjectId = sistrObjectId;
            Sistr = sistr;
        }
    }
}
