/*
 * Event payload for a processor-name reply. It pairs the response status with the name as a
 * string, and both are set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetProcessorNameResponseEventArgs : System.EventArgs
    {
        public string Name { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetProcessorNameResponseEventArgs(IResponseStatus responseStatus, string name)
        {

            this.Name = name;

            this.ResponseStatus = responseStatus;
        }
    }
}
