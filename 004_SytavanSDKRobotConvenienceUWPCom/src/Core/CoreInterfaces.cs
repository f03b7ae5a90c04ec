/*
 * Contracts for eleven core operations, among them power and charger state, versions, Bluetooth
 * info, ping, sleep and inactivity timeout. Each operation has a command interface with sync and
 * Task-returning methods and a Target variant taking a targetId byte. It also has a public
 * interface with one EventHandler event for the reply, and an internal IOn callback that handlers
 * invoke on the Toy. Several names, such as IPingCommand and ISetBluetoothNameCommand, repeat
 * interfaces of other groups but are separate types here.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    public interface IEnableBatteryStateChangedNotifyCommand
    {
        /// <summary>
        /// Switches the battery notify on or off; the state changes themselves have their own event
        /// interface, IBatteryStateChangedNotify, in the Async group.
        /// </summary>
        void EnableBatteryStateChangedNotify(bool isEnabled);
        Task EnableBatteryStateChangedNotifyAsync(bool isEnabled);
    }

    public interface IEnableBatteryStateChangedNotifyResponse
    {
        event EventHandler<EnableBatteryStateChangedNotifyResponseEventArgs> EnableBatteryStateChangedNotifyResponseHandler;
    }

    /// <summary>
    /// In the command classes of other groups, the plain forms forward to this kind of overload
    /// with targetId 0xFF.
    /// </summary>
    public interface IEnableBatteryStateChangedNotifyTargetCommand
    {
        void EnableBatteryStateChangedNotify(bool isEnabled, byte targetId);
        Task EnableBatteryStateChangedNotifyAsync(bool isEnabled, byte targetId);
    }

    public interface IGetBluetoothInfoCommand
    {
        void GetBluetoothInfo();
        Task GetBluetoothInfoAsync();
    }

    public interface IGetBluetoothInfoResponse
    {
        event EventHandler<GetBluetoothInfoResponseEventArgs> GetBluetoothInfoResponseHandler;
    }

    public interface IGetBluetoothInfoTargetCommand
    {
        void GetBluetoothInfo(byte targetId);
        Task GetBluetoothInfoAsync(byte targetId);
    }

    public interface IGetChargerStateCommand
    {
        void GetChargerState();
        Task GetChargerStateAsync();
    }

    public interface IGetChargerStateResponse
    {
        event EventHandler<GetChargerStateResponseEventArgs> GetChargerStateResponseHandler;
    }

    public interface IGetChargerStateTargetCommand
    {
        void GetChargerState(byte targetId);
        Task GetChargerStateAsync(byte targetId);
    }

    public interface IGetFactoryConfigBlockCrcCommand
    {
        void GetFactoryConfigBlockCrc();
        Task GetFactoryConfigBlockCrcAsync();
    }

    public interface IGetFactoryConfigBlockCrcResponse
    {
        event EventHandler<GetFactoryConfigBlockCrcResponseEventArgs> GetFactoryConfigBlockCrcResponseHandler;
    }

    public interface IGetFactoryConfigBlockCrcTargetCommand
    {
        void GetFactoryConfigBlockCrc(byte targetId);
        Task GetFactoryConfigBlockCrcAsync(byte targetId);
    }

    public interface IGetPowerStateCommand
    {
        /// <summary>
        /// The reported byte maps to PowerStates, from 0 Unknown up to 4 Critical.
        /// </summary>
        void GetPowerState();
        Task GetPowerStateAsync();
    }

    public interface IGetPowerStateResponse
    {
        event EventHandler<GetPowerStateResponseEventArgs> GetPowerStateResponseHandler;
    }

    public interface IGetPowerStateTargetCommand
    {
        void GetPowerState(byte targetId);
        Task GetPowerStateAsync(byte targetId);
    }

    public interface IGetVersionsCommand
    {
        void GetVersions();
        Task GetVersionsAsync();
    }

    public interface IGetVersionsResponse
    {
        event EventHandler<GetVersionsResponseEventArgs> GetVersionsResponseHandler;
    }

    public interface IGetVersionsTargetCommand
    {
        void GetVersions(byte targetId);
        Task GetVersionsAsync(byte targetId);
    }

    public interface IJumpToBootloaderCommand
    {
        void JumpToBootloader();
        Task JumpToBootloaderAsync();
    }

    public interface IJumpToBootloaderResponse
    {
        event EventHandler<JumpToBootloaderResponseEventArgs> JumpToBootloaderResponseHandler;
    }

    public interface IJumpToBootloaderTargetCommand
    {
        void JumpToBootloader(byte targetId);
        Task JumpToBootloaderAsync(byte targetId);
    }

    /// <summary>
    /// In the Display and ApiAndShell handlers, such callbacks are reached through an as cast on
    /// the Toy, and the call is skipped when the cast fails, so a Toy that lacks one gets no reply
    /// event.
    /// </summary>
    internal interface IOnEnableBatteryStateChangedNotifyResponse
    {
        void OnEnableBatteryStateChangedNotifyResponse(EnableBatteryStateChangedNotifyResponseEventArgs args);
    }

    internal interface IOnGetBluetoothInfoResponse
    {
        void OnGetBluetoothInfoResponse(GetBluetoothInfoResponseEventArgs args);
    }

    internal interface IOnGetChargerStateResponse
    {
        void OnGetChargerStateResponse(GetChargerStateResponseEventArgs args);
    }

    internal interface IOnGetFactoryConfigBlockCrcResponse
    {
        void OnGetFactoryConfigBlockCrcResponse(GetFactoryConfigBlockCrcResponseEventArgs args);
    }

    internal interface IOnGetPowerStateResponse
    {
        void OnGetPowerStateResponse(GetPowerStateResponseEventArgs args);
    }

    internal interface IOnGetVersionsResponse
    {
        void OnGetVersionsResponse(GetVersionsResponseEventArgs args);
    }

    internal interface IOnJumpToBootloaderResponse
    {
        void OnJumpToBootloaderResponse(JumpToBootloaderResponseEventArgs args);
    }

    internal interface IOnPingResponse
    {
        void OnPingResponse(PingResponseEventArgs args);
    }

    /// <summary>
    /// This duplicates the Connection group's IOnSetBluetoothNameResponse as a separate type, so a
    /// Toy must implement whichever one a handler casts to.
    /// </summary>
    internal interface IOnSetBluetoothNameResponse
    {
        void OnSetBluetoothNameResponse(SetBluetoothNameResponseEventArgs args);
    }

    internal interface IOnSetInactivityTimeoutResponse
    {
        void OnSetInactivityTimeoutResponse(SetInactivityTimeoutResponseEventArgs args);
    }

    internal interface IOnSleepResponse
    {
        void OnSleepResponse(SleepResponseEventArgs args);
    }

    /// <summary>
    /// Takes no payload, unlike the ApiAndShell IPingCommand, which sends a byte array; the two are
    /// different types.
    /// </summary>
    public interface IPingCommand
    {
        void Ping();
        Task PingAsync();
    }

    public interface IPingResponse
    {
        event EventHandler<PingResponseEventArgs> PingResponseHandler;
    }

    public interface IPingTargetCommand
    {
        void Ping(byte targetId);
        Task PingAsync(byte targetId);
    }

    /// <summary>
    /// Same name and signature as the Connection group's interface, yet a separate type, so
    /// implementing one does not implement the other.
    /// </summary>
    public interface ISetBluetoothNameCommand
    {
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

    public interface ISetInactivityTimeoutCommand
    {
        /// <summary>
        /// UInt16 limits the timeout to 0 through 65535.
        /// </summary>
        void SetInactivityTimeout(System.UInt16 timeout);
        Task SetInactivityTimeoutAsync(System.UInt16 timeout);
    }

    public interface ISetInactivityTimeoutResponse
    {
        event EventHandler<SetInactivityTimeoutResponseEventArgs> SetInactivityTimeoutResponseHandler;
    }

    public interface ISetInactivityTimeoutTargetCommand
    {
        void SetInactivityTimeout(System.UInt16 timeout, byte targetId);
        Task SetInactivityTimeoutAsync(System.UInt16 timeout, byte targetId);
    }

    public interface ISleepCommand
    {
        /// <summary>
        /// IntervalOptions values are seconds sent big-endian, so FiveMin (300) goes out as 01 2C
        /// and Forever as 00 00. Any ushort can be cast to the enum, so unnamed values also reach
        /// the command.
        /// </summary>
        void Sleep(IntervalOptions interval);
        Task SleepAsync(IntervalOptions interval);
    }

    public interface ISleepResponse
    {
        event EventHandler<SleepResponseEventArgs> SleepResponseHandler;
    }

    public interface ISleepTargetCommand
    {
        void Sleep(IntervalOptions interval, byte targetId);
        Task SleepAsync(IntervalOptions interval, byte targetId);
    }
}
