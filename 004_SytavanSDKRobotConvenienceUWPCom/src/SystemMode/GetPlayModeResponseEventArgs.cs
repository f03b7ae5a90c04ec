/*
 * Holds a play-mode reply: Identifier is the two-byte value decoded most significant first, and
 * ResponseStatus comes from the reply's source byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    public sealed class GetPlayModeResponseEventArgs : EventArgs
    {
        public ushort Identifier { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetPlayModeResponseEventArgs(IResponseStatus responseStatus, ushort identifier)
        {
            Identifier = identifier;
            ResponseStatus = responseStatus;
        }
    }
}
