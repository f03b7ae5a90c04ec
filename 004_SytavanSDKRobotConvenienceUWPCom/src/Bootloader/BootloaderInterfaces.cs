/*
 * Contracts for the three bootloader operations: begin reflash, page data and jump to main. Each
 * has a command interface with sync and Task-returning methods, a Target variant taking a targetId
 * byte, and a response interface with one EventHandler event.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader
{
    public interface IBeginReflashCommand
    {
        void BeginReflash();
        Task BeginReflashAsync();
    }

    public interface IBeginReflashResponse
    {
        event EventHandler<BeginReflashResponseEventArgs> BeginReflashResponseHandler;
    }

    public interface IBeginReflashTargetCommand
    {
        void BeginReflash(byte targetId);
        Task BeginReflashAsync(byte targetId);
    }

    public interface IHereIsPageCommand
    {
        /// <summary>
        /// The page goes as a raw byte array; this interface sets no length or layout for it.
        /// </summary>
        void HereIsPage(byte[] data);
        Task HereIsPageAsync(byte[] data);
    }

    public interface IHereIsPageResponse
    {
        event EventHandler<HereIsPageResponseEventArgs> HereIsPageResponseHandler;
    }

    public interface IHereIsPageTargetCommand
    {
        void HereIsPage(byte[] data, byte targetId);
        Task HereIsPageAsync(byte[] data, byte targetId);
    }

    public interface IJumpToMainCommand
    {
        void JumpToMain();
        Task JumpToMainAsync();
    }

    public interface IJumpToMainResponse
    {
        event EventHandler<JumpToMainResponseEventArgs> JumpToMainResponseHandler;
    }

    public interface IJumpToMainTargetCommand
    {
        void JumpToMain(byte targetId);
        Task JumpToMainAsync(byte targetId);
    }
}
