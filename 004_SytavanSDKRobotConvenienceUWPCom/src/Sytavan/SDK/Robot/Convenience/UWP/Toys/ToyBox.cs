/*
 * Tracks toys found over Bluetooth or reported by the native bridge, and drives their connection
 * lifecycle by name. InitializeAsync wires the Bluetooth manager's discovery events and the
 * adapter's sistr stream into this class. Each discovery is recorded by name. A ReadyToyAsync call
 * for a name not yet seen adds the name to a pending list and starts a scan, and when the
 * discovery handler matches that name it calls ReadyToyAsync again. Connecting creates or reuses a
 * toy object and sends a connect sistr, and the native side answers with "toychangedstate" sistrs
 * that update the toy and raise the public events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Sytavan.SDK.Robot.Convenience.UWP.Bluetooth;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
  public sealed class ToyBox : IToyBox
  {
    private INativeBridgeAdapter _nativeBridgeAdapter;
    private BluetoothManager bluetoothManager;

    /// <summary>
    /// Holds the latest discovery for each exact name, with case-sensitive keys. ReadyToyAsync uses
    /// it to choose between scanning and connecting.
    /// </summary>
    private readonly Dictionary<string, ToyFoundEventArgs> _nameToToysFoundMap = new Dictionary<string, ToyFoundEventArgs>();
    private readonly List<string> _classicConnectingNames = new List<string>();
    /// <summary>
    /// Routes "toychangedstate" sistrs to their toy. CreateToyAsync adds entries, and the
    /// Disconnected state removes them.
    /// </summary>
    private readonly Dictionary<int, IToy> _toysByNativeObjectId = new Dictionary<int, IToy>();
    /// <summary>
    /// Names requested through ReadyToyAsync that have not been found yet. They are matched against
    /// discoveries without regard to case, and the whole list is cleared on the first match.
    /// </summary>
    private readonly List<string> _scannersByName = new List<string>();
    /// <summary>
    /// Kept in step with the id map for successfully created toys. CreateOrGetToyAsync reuses an
    /// entry here instead of creating a second native toy.
    /// </summary>
    private readonly Dictionary<string, IToy> _toysByName = new Dictionary<string, IToy>();

    /// <summary>
    /// Returns the internal dictionary itself, not a copy, so changes made through it also change
    /// what the box tracks.
    /// </summary>
    public IDictionary<string, IToy> ToysByName => _toysByName;

    public IEnumerable<IToy> Toys { get { return _toysByName.Values; } }

    #region Singleton
    private static readonly object instanceLock = new object();
    private static ToyBox instance = null;

    private ToyBox() { }

    /// <summary>
    /// Built lazily on first access. The second null check inside the lock stops two threads that
    /// both saw null from creating two boxes.
    /// </summary>
    public static IToyBox Instance
    {
      get
      {
        if (instance == null)
        {
          lock (instanceLock)
          {
            if (instance == null)
              instance = new ToyBox();
          }
        }

        return instance;
      }
    }
    #endregion

    #region Events
    public event EventHandler<ToyFoundEventArgs> ToyFound;
    public event EventHandler<ToyFoundClassicEventArgs> ToyFoundClassic;
    public event EventHandler<ToyReadyEventArgs> ToyReady;
    public event EventHandler<ToyPutAwayEventArgs> ToyPutAway;
    public event EventHandler<ToyCorruptEventArgs> ToyCorrupt;
    public event EventHandler<ToyFailedToConnectEventArgs> ToyFailedToConnect;
    public event EventHandler<ToyFailedToConnectEventArgs> ToyFailedToConnectInCharger;
    #endregion

    #region Methods
    /// <summary>
    /// Logging is enabled once the native bridge is initialised, as the bridge only sends to an
    /// initialised core. Filter, scan and connect calls need this method to have run first, or they
    /// only log a null-reference error.
    /// </summary>
    public async Task InitializeAsync(ILogger logger = null, LogLevel logLevel = LogLevel.Information)
    {
      bluetoothManager = new BluetoothManager();
      bluetoothManager.HandleToyDiscovered += BleManager_HandleToyDiscovered;
      bluetoothManager.HandleClassicToysDiscovered += BleManager_HandleClassicToyDiscovered;

      await NativeBridge.InitAsync();
      if (logger != null)
        await NativeBridge.EnableLoggingAsync(true, logger, logLevel);

      // The adapter is created only after the bridge has been initialised, and its sistr
      // subscription comes last, so no sistr reaches the handlers before they can be served.
      _nativeBridgeAdapter = new NativeBridgeAdapter();
      _nativeBridgeAdapter.ReceivedSistr += NativeBridge_OnReceivedSistr;
    }

    public async Task FinalAsync()
    {
      await NativeBridge.FinalAsync();
      // The adapter and both toy maps are left as they are. Later filter or scan calls reach a
      // null manager and only log the error.
      bluetoothManager = null;
    }

    public void SetFilter(IToyFilter filter)
    {
      try
      {
        bluetoothManager.SetFilter(filter);
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.SetFilter Error");
      }
    }

    public void LookForToys(IToyFilter filter, float timeout = 0)
    {
      try
      {
        // A null filter keeps whatever filter was set before.
        if (filter != null)
          SetFilter(filter);

        bluetoothManager.lookForToys();
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.LookForToys Error");
      }
    }

    public void StopLookingForToys()
    {
      try
      {
        bluetoothManager.stopLookingForToys();
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.StopLookingForToys Error");
      }
    }

    public async Task<bool> ReadyToyAsync(IToy toy)
    {
      try
      {
        // A null toy becomes an empty name, which then takes the scanning path in the string
        // overload.
        string name = toy != null ? toy.Name : "";
        return await ReadyToyAsync(name);
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.ReadyToyAsync Error");
      }

      return false;
    }

    public async Task<bool> ReadyToyAsync(string toyName)
    {
      try
      {
        // A null name throws here. The catch below logs it, and the method returns false.
        string trimmedName = toyName.Trim();

        // This check is case-sensitive, unlike ToyFactory's prefix match. Names starting with
        // "Sytavan-" always return false here and rely on a scan to connect later.
        if (trimmedName.StartsWith("Sytavan-"))
        {
          _classicConnectingNames.Add(trimmedName);
          _scannersByName.Add(trimmedName);

          LookForToys(new NamePrefixToyFilter(new string[] { ToyType.SYTAVAN.Prefix }));
          return false;
        }

        // The scan list keeps the trimmed name's case, and discovery compares it against the
        // found name without regard to case.
        if (!_nameToToysFoundMap.ContainsKey(trimmedName))
        {
          _scannersByName.Add(trimmedName);

          // Example: found map holds "BB-1234" and the caller asks for "bb-1234". The map lookup
          // misses, so a scan starts. When "BB-1234" is found again, the case-insensitive scanner
          // match calls this method with "BB-1234", which is now in the map and connects.
          LookForToys(new NamePrefixToyFilter(new string[] { trimmedName }));

          // The toy has not been found in BLE yet, so we need to scan for it until it is found.
          // When it is found in the BLE scan, the that event handler will call ToyBox.ReadyToyAsync().
          return false;
        }

        // The toy has been found, so we can jump to connecting the toy with our DiscoveryString.
        ToyFoundEventArgs foundEventArgs = _nameToToysFoundMap[trimmedName];
        await ConnectByDiscoveryStringAsync(foundEventArgs.ToSDKDiscoveryString());
        // True only means the connect sistr path ran. ConnectByDiscoveryStringAsync logs its own
        // failures, so an actual connection is reported later through ToyReady.
        return true;
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.ReadyToyAsync Error");
      }

      return false;
    }

    public async Task PutAwayToyAsync(IToy toy)
    {
      try
      {
        if (toy == null)
        {
          SdkLogger.Instance.Warn("ToyBox.PutAwayToy toy is null");
          return;
        }

        // The toy is marked as put away before the disconnect is sent, so the Disconnected state
        // change reports the disconnect as intentional.
        toy.PutAway();

        string sistr = SistrFactory.MakeSistr('b', "disconnecttoy", null);
        await _nativeBridgeAdapter.SendSistrAsync(toy.NativeToyId, sistr);
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.PutAwayToyAsync Error");
      }
    }

    public async Task ResetAsync()
    {
      try
      {
        // If any destroy throws, the remaining toys are skipped, neither map is cleared, and the
        // catch only logs.
        foreach (IToy toy in _toysByName.Values)
        {
          await _nativeBridgeAdapter.DestroyNativeToyAsync(toy.NativeToyId);
        }

        _toysByNativeObjectId.Clear();
        _toysByName.Clear();
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.ResetAsync Error");
      }
    }

    private async Task<int?> CreateNativeToyAsync()
    {
      try
      {
        int nativeSytavan = await _nativeBridgeAdapter.CreateNativeToyAsync();
        // A negative result is an error code. Zero and above are used as the native toy id.
        if (nativeSytavan < 0)
        {
          SdkLogger.Instance.Error("Failed to create a native toy. Error Code = " + nativeSytavan);
          return null;
        }
        return nativeSytavan;
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.CreateNativeToyAsync Error");
      }

      return null;
    }

    private async Task<IToy> CreateToyAsync(string discoveryString)
    {
      try
      {
        int? nativeToyObject = await CreateNativeToyAsync();
        if (!nativeToyObject.HasValue)
          return null;

        string toyName = _nativeBridgeAdapter.NameFromDiscoveryString(discoveryString);
        IToy toy = ToyFactory.CreateToy(_nativeBridgeAdapter, nativeToyObject.Value, toyName, discoveryString);
        // The id is recorded before the toy is indexed by name, so state changes for the new
        // native object can be routed.
        _toysByNativeObjectId.Add(nativeToyObject.Value, toy);

        return toy;
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.CreateToyAsync Error");
      }

      return null;
    }

    private async Task<IToy> CreateOrGetToyAsync(string discoveryString)
    {
      try
      {
        string name = _nativeBridgeAdapter.NameFromDiscoveryString(discoveryString);
        IToy toy = null;
        // An existing entry is reused, so a repeated connect for the same name goes to that toy's
        // current native object.
        if (!_toysByName.TryGetValue(name, out toy))
        {
          toy = await CreateToyAsync(discoveryString);
          if (toy != null)
            _toysByName.Add(name, toy);
        }

        return toy;
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.CreateOrGetToyAsync Error");
      }

      return null;
    }

    private async Task ConnectByDiscoveryStringAsync(string discoveryString)
    {
      try
      {
        // Scanning stops before the connect is sent, whichever path led here.
        StopLookingForToys();

        IToy toy = await CreateOrGetToyAsync(discoveryString);
        if (toy == null)
        {
          SdkLogger.Instance.Error("Failed to find or create the toy object.");
          return;
        }

        Dictionary<string, string> sistrData = new Dictionary<string, string>
        {
          { "ds", discoveryString }
        };

        string sistr = SistrFactory.MakeSistr('b', "connecttoyds", sistrData);
        // The outcome arrives later as "toychangedstate" sistrs tagged with this native id and
        // handled by HandleToyChangedState.
        await _nativeBridgeAdapter.SendSistrAsync(toy.NativeToyId, sistr);
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.ConnectByDiscoveryStringAsync Error");
      }
    }
    #endregion

    #region EventHandlers
    /// <summary>
    /// Sistr names other than these three are ignored. The catch is needed because an exception
    /// escaping an async void method cannot be observed by any caller.
    /// </summary>
    private async void NativeBridge_OnReceivedSistr(object sender, ReceivedSistrEventArgs e)
    {
      try
      {
        string sistrName = e.Sistr.Name;
        switch (sistrName)
        {
          case "toyfound":
            HandleToyDiscovered(e.Sistr);
            break;
          case "toychangedstate":
            await HandleToyChangedState(e.SistrObjectId, e.Sistr);
            break;
          case "getpairedclassic":
            HandleClassicToyDiscovered(e.SistrObjectId, e.Sistr);
            break;
        }
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.NativeBridge_OnReceivedSistr Error");
      }
    }

    private void HandleToyDiscovered(IParsedSistr sistr)
    {
      try
      {
        string discoveryString;
        // A sistr without a "ds" entry, or with an empty name, is dropped without an event.
        if (!sistr.DataDictionary.TryGetValue("ds", out discoveryString))
          return;

        string name = _nativeBridgeAdapter.NameFromDiscoveryString(discoveryString);
        sbyte rssi = _nativeBridgeAdapter.RssiFromDiscoveryString(discoveryString);
        if (string.IsNullOrEmpty(name))
          return;

        // The entry in the found-toy map replaces any earlier one for that name.
        BleManager_HandleToyDiscovered(this, new ToyFoundEventArgs(name, rssi, _nativeBridgeAdapter.IdentifierFromDiscoveryString(discoveryString)));
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.HandleToyDiscovered Error");
      }
    }

    private async void BleManager_HandleToyDiscovered(object sender, ToyFoundEventArgs toyFoundEventAgrs)
    {
      try
      {
        _nameToToysFoundMap[toyFoundEventAgrs.ToyName] = toyFoundEventAgrs;

        // A discovered name that no ReadyToyAsync call asked for is announced through ToyFound. A
        // requested name is connected at once instead, with no ToyFound event.
        if(!_scannersByName.Exists(n => string.Equals(n, toyFoundEventAgrs.ToyName, StringComparison.OrdinalIgnoreCase)))
        {
          ToyFound?.Invoke(this, toyFoundEventAgrs);
        }
        else
        {
          StopLookingForToys();
          // Clearing drops every pending name, not just the matched one, so any other pending name
          // needs a new ReadyToyAsync call.
          _scannersByName.Clear();
          await ReadyToyAsync(toyFoundEventAgrs.ToyName);
        }
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.BleManager_HandleToyDiscovered Error");
      }
    }

    private void BleManager_HandleClassicToyDiscovered(object sender, ToyFoundEventArgs toyFoundEventAgrs)
    {
      try
      {
        _nameToToysFoundMap[toyFoundEventAgrs.ToyName] = toyFoundEventAgrs;

        // The classic discovery is still recorded in the found map, so a later ReadyToyAsync with
        // this name can connect directly.
        ToyFoundClassic?.Invoke(this, new ToyFoundClassicEventArgs(toyFoundEventAgrs.ToyName));
      }
      catch (Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.BleManager_HandleClassicToyDiscovered Error");
      }
    }

    private async Task HandleToyChangedState(int sistrObjectId, IParsedSistr sistr)
    {
      try
      {
        IDictionary<string, string> sistrData = sistr.DataDictionary;
        if (sistrData == null)
        {
          SdkLogger.Instance.Error("ToyBox+HandleToyChangedState sistr data dictionary was null");
          return;
        }

        string sistrState;
        if (!sistrData.TryGetValue("state", out sistrState))
        {
          SdkLogger.Instance.Error("ToyBox+HandleToyChangedState sistr did not have state data");
          return;
        }

        int state;
        if (!int.TryParse(sistrState, out state))
        {
          SdkLogger.Instance.Error("ToyBox+HandleToyChangedState error parsing sistr state");
          return;
        }

        IToy toy = null;
        // The sistr's object id must match one created in CreateToyAsync, otherwise the state is
        // only logged.
        if (!_toysByNativeObjectId.TryGetValue(sistrObjectId, out toy))
        {
          SdkLogger.Instance.Warn("ToyBox+HandleToyChangedState Received state change " + (ToyStates)state + " for untracked toy");
          return;
        }

        // The state is stored for every value. States not listed below only update it and raise no
        // event.
        toy.State = (ToyStates)state;

        SdkLogger.Instance.Information("HandleToyChangedState " + toy.State.ToString());
        switch (toy.State)
        {
          case ToyStates.Connected:
            if(toy.Name.StartsWith("Sytavan-"))
            {
              StopLookingForToys();
            }

            // With no ToyReady listener, toy.ToyReady is skipped, so IntentionalDisconnect stays
            // true and a later drop is reported as intentional.
            if (ToyReady == null)
            {
              SdkLogger.Instance.Error($"Toy connected, but there are no listeners to ToyReady.");
              break;
            }
            toy.ToyReady();
            ToyReady?.Invoke(this, new ToyReadyEventArgs(toy));
            break;
          case ToyStates.Disconnected:
            SdkLogger.Instance.Information("ToyBox+HandleToyChangedState ToyState.Disconnected");
            // The native object is destroyed while toy.NativeToyId still holds its id. Cleanup
            // then unsubscribes the toy and sets that id to 0.
            await _nativeBridgeAdapter.DestroyNativeToyAsync(toy.NativeToyId);
            toy.Cleanup();
            _toysByName.Remove(toy.Name);
            // Removal uses sistrObjectId because Cleanup has already reset the toy's own id to 0.
            _toysByNativeObjectId.Remove(sistrObjectId);

            // Passes the negation of IntentionalDisconnect. Example: a toy that reached ToyReady
            // and was not put away gives true, and a put-away toy gives false.
            ToyPutAway?.Invoke(this, new ToyPutAwayEventArgs(toy, !toy.IntentionalDisconnect));
            break;
          case ToyStates.MainAppCorrupt:
            SdkLogger.Instance.Warn("ToyBox+HandleToyChangedState ToyState.MainAppCorrupt");
            ToyCorrupt?.Invoke(this, new ToyCorruptEventArgs(toy));
            break;
          case ToyStates.FailedConnect:
            SdkLogger.Instance.Error("ToyBox+HandleToyChangedState Toy Failed To Connect");
            ToyFailedToConnect?.Invoke(this, new ToyFailedToConnectEventArgs(toy));
            break;
          case ToyStates.FailedConnectInCharger:
            SdkLogger.Instance.Error("ToyBox+HandleToyChangedState Toy Failed To Connect In Charger");
            ToyFailedToConnectInCharger?.Invoke(this, new ToyFailedToConnectEventArgs(toy));
            break;
        }
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.HandleToyChangedState Error");
      }
    }

    private void HandleClassicToyDiscovered(int sistrObjectId, IParsedSistr sistr)
    {
      try
      {
        string[] nameList = null;
        // Unlike the Bluetooth classic handler, these names are not recorded in the found map. An
        // empty value still splits into a single empty name and raises one event.
        if (sistr.DataDictionary.ContainsKey("commaseparatednames"))
          nameList = sistr.DataDictionary["commaseparatednames"].Split(",");

        if (nameList != null)
        {
          foreach (string classicName in nameList)
          {
            ToyFoundClassic?.Invoke(this, new ToyFoundClassicEventArgs(classicName));
          }
        }
      }
      catch(Exception exception)
      {
        SdkLogger.Instance.Error(exception, "ToyBox.HandleClassicToyDiscovered Error");
      }
    }
    #endregion
  }
}
