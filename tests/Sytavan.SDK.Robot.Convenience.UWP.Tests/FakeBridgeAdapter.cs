/*
 * Lets SDK toys run without a device by recording each API command and replaying chosen responses
 * as bridge events. Toys built on it send through SendAPICommand, and tests call Respond to raise
 * the response event synchronously on the test's thread.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;

namespace Sytavan.SDK.Robot.Convenience.UWP.Tests;

// Records the API commands a toy sends and hands responses back to it, in place of the native bridge.
internal sealed class FakeBridgeAdapter : INativeBridgeAdapter
{
    /// <summary>
    /// Holds every command in send order, so tests index it to check the bytes a call produced.
    /// </summary>
    public readonly List<(byte Did, byte Cid, byte[] Data, byte Target)> Sent = new();

    public event EventHandler<ReceivedSistrEventArgs> ReceivedSistr;
    public event EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;
    public event EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;

    /// <summary>
    /// The toyId must equal the native id the toy was created with, or the toy ignores the
    /// response. The data length and a source id of 0x11 are filled in for the caller.
    /// </summary>
    public void Respond(int toyId, byte did, byte cid, params byte[] data) =>
        ReceivedAPIResponse?.Invoke(this, new ReceivedApiResponseEventArgs(toyId, did, cid, data, (uint)data.Length, 0x11));

    /// <summary>
    /// Always reports 0 and sends nothing further, so no failure event follows a command.
    /// </summary>
    public int SendAPICommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target) { Sent.Add((did, cid, data, target)); return 0; }
    public Task<int> SendAPICommandAsync(int nativeObjectId, byte did, byte cid, byte[] data, byte target) => Task.FromResult(SendAPICommand(nativeObjectId, did, cid, data, target));
    public void SendSistr(string sistr) { }
    public void SendSistr(int nativeObjectId, string sistr) { }
    public Task SendSistrAsync(string sistr) => Task.CompletedTask;
    public Task SendSistrAsync(int nativeObjectId, string sistr) => Task.CompletedTask;
    /// <summary>
    /// Every created native toy gets id 1.
    /// </summary>
    public Task<int> CreateNativeToyAsync() => Task.FromResult(1);
    public Task DestroyNativeToyAsync(int nativeToyId) => Task.CompletedTask;
    /// <summary>
    /// Discovery strings are read by the NativeBridge statics, so parsing matches the SDK's own.
    /// </summary>
    public string NameFromDiscoveryString(string ds) => NativeBridge.NameFromDiscoveryString(ds);
    public string IdentifierFromDiscoveryString(string ds) => NativeBridge.IdentifierFromDiscoveryString(ds);
    public sbyte RssiFromDiscoveryString(string ds) => NativeBridge.RssiFromDiscoveryString(ds);
}
