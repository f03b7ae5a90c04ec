/*
 * Public contracts for the API and shell group. Each operation has a command interface with a sync
 * and a Task-returning method, plus a Target variant that adds a targetId byte. Where a reply is
 * exposed, an interface carries one EventHandler event. Handlers call the internal IOn interfaces
 * on the Toy, and the event args hold only an IResponseStatus fixed at construction.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    public interface IGetApiProtocolVersionCommand
    {
        void GetApiProtocolVersion();
        Task GetApiProtocolVersionAsync();
    }

    public interface IGetApiProtocolVersionResponse
    {
        event EventHandler<GetApiProtocolVersionResponseEventArgs> GetApiProtocolVersionResponseHandler;
    }

    public interface IGetApiProtocolVersionTargetCommand
    {
        void GetApiProtocolVersion(byte targetId);
        Task GetApiProtocolVersionAsync(byte targetId);
    }

    public interface IGetSupportedCidsCommand
    {
        void GetSupportedCids(Byte did);
        Task GetSupportedCidsAsync(Byte did);
    }

    public interface IGetSupportedCidsTargetCommand
    {
        void GetSupportedCids(Byte did, byte targetId);
        Task GetSupportedCidsAsync(Byte did, byte targetId);
    }

    public interface IGetSupportedDidsCommand
    {
        void GetSupportedDids();
        Task GetSupportedDidsAsync();
    }

    public interface IGetSupportedDidsTargetCommand
    {
        void GetSupportedDids(byte targetId);
        Task GetSupportedDidsAsync(byte targetId);
    }

    /// <summary>
    /// This Ping carries a byte array, while the Core IPingCommand has no payload; the two are
    /// separate types in different namespaces.
    /// </summary>
    public interface IPingCommand
    {
        void Ping(Byte[] data);
        Task PingAsync(Byte[] data);
    }

    public interface IPingResponse
    {
        event EventHandler<PingResponseEventArgs> PingResponseHandler;
    }

    public interface IPingTargetCommand
    {
        void Ping(Byte[] data, byte targetId);
        Task PingAsync(Byte[] data, byte targetId);
    }

    /// <summary>
    /// SendCommandToShellCommand implements both this and the Target form, sending the string
    /// zero-terminated.
    /// </summary>
    public interface ISendCommandToShellCommand
    {
        void SendCommandToShell(string shellCommandString);
        Task SendCommandToShellAsync(string shellCommandString);
    }

    public interface ISendCommandToShellTargetCommand
    {
        void SendCommandToShell(string shellCommandString, byte targetId);
        Task SendCommandToShellAsync(string shellCommandString, byte targetId);
    }

    public interface ISendCommandToShellResponse
    {
        event EventHandler<SendCommandToShellResponseEventArgs> SendCommandToShellResponseHandler;
    }

    /// <summary>
    /// Event only: no command interface for console strings is declared, which matches the
    /// receive-only SendStringToConsoleCommand.
    /// </summary>
    public interface ISendStringToConsole
    {
        event EventHandler<SendStringToConsoleEventArgs> SendStringToConsoleHandler;
    }

    /// <summary>
    /// Handlers reach this through an as cast on the Toy and skip the call when the cast fails, so
    /// a Toy without the interface gets no event.
    /// </summary>
    internal interface IOnSendCommandToShellResponse
    {
        void OnSendCommandToShellResponse(SendCommandToShellResponseEventArgs args);
    }

    internal interface IOnSendStringToConsole
    {
        void OnSendStringToConsole(SendStringToConsoleEventArgs args);
    }

    public sealed class SendCommandToShellResponseEventArgs : EventArgs
    {
        /// <summary>
        /// The handlers build this from the reply's source byte.
        /// </summary>
        public API.IResponseStatus ResponseStatus { get; private set; }

        public SendCommandToShellResponseEventArgs(API.IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SendStringToConsoleEventArgs : EventArgs
    {
        public API.IResponseStatus ResponseStatus { get; private set; }

        public SendStringToConsoleEventArgs(API.IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
