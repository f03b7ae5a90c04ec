/*
 * Holds two handlers for device 0x10, each registering itself with the Toy for its command id in
 * the constructor. When a response arrives, the handler wraps the source byte in a ResponseStatus.
 * It passes that to the Toy's matching IOn callback if the Toy implements one. Only the shell
 * handler also sends, and failure replies raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    internal sealed class SendCommandToShellCommand : ISendCommandToShellCommand, ISendCommandToShellTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SendCommandToShellCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x10, 0x02, this);
        }

        /// <summary>
        /// The response payload is not read; only the source byte is used.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSendCommandToShellResponse)?.OnSendCommandToShellResponse(new SendCommandToShellResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// The forms without a target send with targetId 0xFF.
        /// </summary>
        public void SendCommandToShell(string shellCommandString) => SendCommandToShell(shellCommandString, 0xFF);
        public void SendCommandToShell(string shellCommandString, byte targetId) => _toy.SendApiCommand(0x10, 0x02, Payload(shellCommandString), targetId);
        public Task SendCommandToShellAsync(string shellCommandString) => SendCommandToShellAsync(shellCommandString, 0xFF);
        public Task SendCommandToShellAsync(string shellCommandString, byte targetId) => _toy.SendApiCommandAsync(0x10, 0x02, Payload(shellCommandString), targetId);

        private static byte[] Payload(string shellCommandString)
        {
            var data = new List<byte>();
            // The payload is the UTF-8 bytes followed by a zero terminator, so "ls" goes as 6C 73
            // 00 and an empty string sends just 00.
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(shellCommandString)); data.Add(0);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Receive-only: it has no send method and just turns 0x10/0x03 messages into console events.
    /// </summary>
    internal sealed class SendStringToConsoleCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SendStringToConsoleCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x10, 0x03, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSendStringToConsole)?.OnSendStringToConsole(new SendStringToConsoleEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
