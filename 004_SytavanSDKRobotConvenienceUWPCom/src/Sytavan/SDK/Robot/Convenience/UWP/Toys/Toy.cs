using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
  /// <summary>
  /// Base for every toy. It routes native API responses and failures to handlers keyed by the (DID,
  /// CID) byte pair, and tracks whether the next disconnect counts as intentional.
  /// </summary>
  internal abstract class Toy : IToy, ICommandSetCommandQueue
  {
    private readonly INativeBridgeAdapter _nativeBridgeAdapter;
    private readonly string _discoveryString;
    private readonly IDictionary<KeyValuePair<byte, byte>, IApiResponseHandler> _responseMap;

    public abstract ToyTypes ToyType { get; }

    public int NativeToyId { get; private set; }

    public string Name { get; }

    public string Identifier { get; }

    public ToyStates State { get; set;  }

    public bool IntentionalDisconnect { get; private set; }

    protected Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToyId, string discoveryString)
    {
      NativeToyId = nativeToyId;

      _nativeBridgeAdapter = nativeBridgeAdapter;
      // Every toy subscribes to the shared adapter, so each instance sees every response. The
      // handlers below must filter by NativeToyId. Cleanup unsubscribes, so the adapter no longer
      // keeps this instance alive afterwards.
      _nativeBridgeAdapter.ReceivedAPIResponse += NativeBridgeAdapter_OnReceivedAPIResponse;
      _nativeBridgeAdapter.ReceivedAPIFailure += NativeBridgeAdapter_OnReceivedAPIFailure;

      _discoveryString = discoveryString;
      Name = _nativeBridgeAdapter.NameFromDiscoveryString(discoveryString);
      Identifier = _nativeBridgeAdapter.IdentifierFromDiscoveryString(discoveryString);

      _responseMap = new Dictionary<KeyValuePair<byte, byte>, IApiResponseHandler>();

      // We consider a disconnect intentional unless we have readied the toy.
      IntentionalDisconnect = true;
    }

    public void Init()
    {
      // If this instance is castable to IToyStatsControl, then it
      // hosts within itself an instance of class ToyStatsControl
      // for doing odometer, drive time and shake count tracking.
      // Go ahead and activate those counters upon toy initialization.
      if (this is IToyStatsControl statsControl)
        statsControl.StatsControl.Activate();
    }

    public void ToyReady()
    {
      // When a toy is in "Ready" or "Connected" state, we consider a disconnect
      // to be unintentional. Flip the internal flag to indicate that.
      IntentionalDisconnect = false;
    }

    public void PutAway()
    {
      IntentionalDisconnect = true;
    }

    public void Cleanup()
    {
      // Zero marks the toy as detached from its destroyed native object. Later sends go to id 0,
      // and the toy no longer receives responses or failures.
      _nativeBridgeAdapter.ReceivedAPIResponse -= NativeBridgeAdapter_OnReceivedAPIResponse;
      _nativeBridgeAdapter.ReceivedAPIFailure -= NativeBridgeAdapter_OnReceivedAPIFailure;
      NativeToyId = 0;
    }

    /// <summary>
    /// Only one handler can exist per (DID, CID) pair. Registering the same pair twice throws,
    /// because Dictionary.Add rejects duplicates.
    /// </summary>
    internal void RegisterApiResponseHandler(byte did, byte cid, IApiResponseHandler responseHandler)
    {
      KeyValuePair<byte, byte> key = new KeyValuePair<byte, byte>(did, cid);
      _responseMap.Add(key, responseHandler);
    }

    internal void SendApiCommand(byte did, byte cid, byte[] data, byte target)
    {
      _nativeBridgeAdapter.SendAPICommand(NativeToyId, did, cid, data, target);
    }

    internal async Task SendApiCommandAsync(byte did, byte cid, byte[] data, byte target)
    {
      await _nativeBridgeAdapter.SendAPICommandAsync(NativeToyId, did, cid, data, target);
    }

    public void SleepAndDisconnect()
    {
    }

    private void NativeBridgeAdapter_OnReceivedAPIResponse(object sender, ReceivedApiResponseEventArgs e)
    {
      // All toys share the adapter's event, so this drops responses meant for other native toys.
      if (e.NativeObjectId != NativeToyId)
        return;

      KeyValuePair<byte, byte> key = new KeyValuePair<byte, byte>(e.DID, e.CID);
      // A response with no registered handler is silently ignored.
      if (!_responseMap.ContainsKey(key))
        return;

      _responseMap[key].HandleApiReponse(e.Data, e.DataLength, e.Source);
    }

    /// <summary>
    /// This handler does not filter by NativeToyId, so every toy with a handler for the same (DID,
    /// CID) pair receives the failure.
    /// </summary>
    private void NativeBridgeAdapter_OnReceivedAPIFailure(object sender, ReceivedApiFailureEventArgs e)
    {
      // Failure codes outside MRSPCodes are reported with the text "Unknown", and the raw code
      // still goes through.
      string mrspString = "Unknown";
      if (Enum.IsDefined(typeof(MRSPCodes), e.MRSP))
        mrspString = ((MRSPCodes)e.MRSP).ToString();

      KeyValuePair<byte, byte> key = new KeyValuePair<byte, byte>(e.DID, e.CID);
      if (!_responseMap.ContainsKey(key))
        return;

      _responseMap[key].HandleApiFailure(e.MRSP, mrspString, e.Source);
    }

    public async Task<int> SetCommandQueueAsync(bool enable)
    {
      string sistr;
      // Enabling sends an "enable" value of "1". Disabling sends no data at all, not an explicit
      // zero.
      if (enable)
      {
        sistr = SistrFactory.MakeSistr('b', "setapicommandqueue", new Dictionary<string, string>
        {
          { "enable", "1" }
        });
      }
      else
      {
        sistr = SistrFactory.MakeSistr('b', "setapicommandqueue", null);
      }

      // The native send blocks, so it runs on the thread pool. The int returned is the native
      // bridge result.
      return await Task.Run(() =>
      {
        return NativeBridge.SendSistr(NativeToyId, sistr);
      });
    }

    public string ToDiscoveryString()
    {
      // For example, Name "BB-1234" and Identifier "ABC" give "BB-1234/L-0/ABC".
      return Name + "/L-0/" + Identifier;
    }
  }
}
