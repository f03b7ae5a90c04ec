/*
 * Event payload for a model-number reply. It pairs the response status with a single model byte,
 * and both are set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetModelNumberResponseEventArgs : System.EventArgs
    {
        public byte Model { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetModelNumberResponseEventArgs(IResponseStatus responseStatus, byte model)
        {

            this.Model = model;

            this.ResponseStatus = responseStatus;
        }
    }
}
