/*
 * Sends a clear-event-log request to the toy and hands the reply back to it. The constructor
 * registers this object as the reply handler for the same (17, 60) pair that both send paths use.
 * HandleApiReponse ignores the reply data and builds a status from the source byte alone. It
 * forwards that status only when the toy implements IOnClearEventLogResponse. Each public overload
 * funnels into one sync or one async private sender, and the overloads without a target pass 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    /// <summary>
    /// Erase all events memory on the toy
    /// </summary>
    internal sealed class ClearEventLogCommand : IClearEventLogCommand, IClearEventLogTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ClearEventLogCommand(Toy toy)
        {
            this._toy = toy;
            // Registration runs once per instance, before any send can happen. Keep this pair
            // equal to the one in the send calls, or replies go to another handler.
            this._toy.RegisterApiResponseHandler(17, 60, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new ClearEventLogResponseEventArgs(new ResponseStatus(source));

            if (this._toy is IOnClearEventLogResponse onClearEventLogResponse)
            {
                onClearEventLogResponse.OnClearEventLogResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void ClearEventLog()
        {
            var targetId = (byte)0xFF;
            this.ClearEventLogInternal(targetId);
        }

        public void ClearEventLog(byte targetId)
        {
            this.ClearEventLogInternal(targetId);
        }

        private void ClearEventLogInternal(byte targetId)
        {
            // The request has no payload, so null is passed as the data and only the pair and
            // target go out.
            this._toy.SendApiCommand(17, 60, null, targetId);
        }

        public async Task ClearEventLogAsync()
        {
            var targetId = (byte)0xFF;
            await this.ClearEventLogInternalAsync(targetId);
        }

        public async Task ClearEventLogAsync(byte targetId)
        {
            await this.ClearEventLogInternalAsync(targetId);
        }

        private async Task ClearEventLogInternalAsync(byte targetId)
        {
            // This awaits the async send only. The reply still arrives separately through
            // HandleApiReponse, not as the result of this task.
            await this._toy.SendApiCommandAsync(17, 60, null, targetId);
        }
    }
}
