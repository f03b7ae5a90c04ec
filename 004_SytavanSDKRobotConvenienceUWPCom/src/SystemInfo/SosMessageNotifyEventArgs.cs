using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    /// <summary>
    /// SOS notification arguments; the message is taken from the first notification byte.
    /// </summary>
    public sealed class SosMessageNotifyEventArgs : System.EventArgs
    {
        public SosMessages SosMessage { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public SosMessageNotifyEventArgs(IResponseStatus responseStatus, SosMessages sosMessage)
        {
            this.SosMessage = sosMessage;

            this.ResponseStatus = responseStatus;
        }
    }
}
