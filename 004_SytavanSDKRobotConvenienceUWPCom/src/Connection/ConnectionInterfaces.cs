/*
 * Contracts for the Bluetooth connection group: disconnect, read the advertising name, and read
 * and set the name. Each has sync and Task-returning command methods, with a Target variant that
 * adds a targetId byte. Handlers call the internal IOn callbacks on the Toy, and the public event
 * interfaces let the app subscribe to the replies.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection
{
    public interface IForceBleDisconnectCommand
    {
        void ForceBleDisconnect();
        Task ForceBleDisconnectAsync();
    }

    public interface IForceBleDisconnectTargetCommand
    {
        void ForceBleDisconnect(byte targetId);
        Task ForceBleDisconnectAsync(byte targetId);
    }

    public interface IGetBluetoothAdvertisingNameCommand
    {
        void GetBluetoothAdvertisingName();
        Task GetBluetoothAdvertisingNameAsync();
    }

    public interface IGetBluetoothAdvertisingNameTargetCommand
    {
        void GetBluetoothAdvertisingName(byte targetId);
        Task GetBluetoothAdvertisingNameAsync(byte targetId);
    }

    public interface IGetBluetoothNameCommand
    {
        void GetBluetoothName();
        Task GetBluetoothNameAsync();
    }

    public interface IGetBluetoothNameResponse
    {
        event EventHandler<GetBluetoothNameResponseEventArgs> GetBluetoothNameResponseHandler;
    }

    public interface IGetBluetoothNameTargetCommand
    {
        void GetBluetoothName(byte targetId);
        Task GetBluetoothNameAsync(byte targetId);
    }

    internal interface IOnGetBluetoothNameResponse
    {
        void OnGetBluetoothNameResponse(GetBluetoothNameResponseEventArgs args);
    }

    /// <summary>
    /// Core declares an interface with the same name and method, but the two are distinct types, so
    /// implementing one does not satisfy an as cast to the other.
    /// </summary>
    internal interface IOnSetBluetoothNameResponse
    {
        void OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args);
    }

    public interface ISetBluetoothNameCommand
    {
        /// <summary>
        /// Core also declares an ISetBluetoothNameCommand with this signature, again as a separate
        /// type.
        /// </summary>
        void SetBluetoothName(string name);
        Task SetBluetoothNameAsync(string name);
    }

    public interface ISetBluetoothNameResponse
    {
        event EventHandler<SetBluetoothNameResponseEventArgs> SetBluetoothNameResponseHandler;
    }

    public interface ISetBluetoothNameTargetCommand
    {
        void SetBluetoothName(string name, byte targetId);
        Task SetBluetoothNameAsync(string name, byte targetId);
    }

    internal interface IOnForceBleDisconnectResponse
    {
        void OnForceBleDisconnectResponse(ForceBleDisconnectResponseEventArgs args);
    }

    /// <summary>
    /// No public event interface is declared for the advertising name reply, only this internal
    /// callback.
    /// </summary>
    internal interface IOnGetBluetoothAdvertisingNameResponse
    {
        void OnGetBluetoothAdvertisingNameResponse(GetBluetoothAdvertisingNameResponseEventArgs args);
    }

    public interface IForceBleDisconnectResponse
    {
        event EventHandler<ForceBleDisconnectResponseEventArgs> ForceBleDisconnectResponseHandler;
    }
}
