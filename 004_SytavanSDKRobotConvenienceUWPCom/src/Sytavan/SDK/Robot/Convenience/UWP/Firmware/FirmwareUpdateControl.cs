/*
 * Drives a firmware update of one toy by handing control from the SDK core bridge to a separate
 * updater core and back, exchanging 'f' sistr messages with the updater. Start subscribes to the
 * core's static events and puts the toy away. When the core reports the toy disconnected, the core
 * is finalized, the updater core is initialized, and it is sent a create message carrying the toy
 * name, updater type, throttle, delay and every entry in FWUPaths. Replies arrive in
 * FwuBridgeSistrReceived: created yields the id used for start, cancel and destroy, a one-second
 * timer pumps messages, and succeeded, failed or cancelled lead to destroy. On destroyed the SDK
 * core is restored and, unless Bluetooth went off or the update failed, the toy is reconnected.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware.Events;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    /// <summary>
    /// Named key for a firmware file entry; its Value becomes that entry's field name in the create
    /// sistr sent to the updater.
    /// </summary>
    public sealed class FirmwareUpdatePath
    {
        private FirmwareUpdatePath(String value)
        {
            this.Value = value;
        }
        /// <summary>
        /// Each getter builds a new instance, and the class does not override Equals or
        /// GetHashCode, so two reads of the same property are distinct FWUPaths keys. Keep the
        /// instance used to add an entry in order to find or replace it.
        /// </summary>
        public static FirmwareUpdatePath NordicBinPath { get { return new FirmwareUpdatePath("nordicbinpath"); } }
        public static FirmwareUpdatePath NordicDatPath { get { return new FirmwareUpdatePath("nordicdatpath"); } }
        public static FirmwareUpdatePath NordicMetadataPath { get { return new FirmwareUpdatePath("nordicmetadatapath"); } }
        public static FirmwareUpdatePath NordicBinString { get { return new FirmwareUpdatePath("nordicbinstring"); } }
        public static FirmwareUpdatePath NordicDatString { get { return new FirmwareUpdatePath("nordicdatstring"); } }
        public static FirmwareUpdatePath NordicMetadataString { get { return new FirmwareUpdatePath("nordicmetadatastring"); } }
        public static FirmwareUpdatePath StBinPath { get { return new FirmwareUpdatePath("stbinpath"); } }
        public static FirmwareUpdatePath StMetadataPath { get { return new FirmwareUpdatePath("stmetadatapath"); } }
        public static FirmwareUpdatePath StBinString { get { return new FirmwareUpdatePath("stbinstring"); } }
        public static FirmwareUpdatePath StMetadataString { get { return new FirmwareUpdatePath("stmetadatastring"); } }
        public static FirmwareUpdatePath V1BinPath { get { return new FirmwareUpdatePath("v1binpath"); } }
        public static FirmwareUpdatePath V1BinString { get { return new FirmwareUpdatePath("v1binstring"); } }
        public static FirmwareUpdatePath Audio { get { return new FirmwareUpdatePath("audiopath"); } }
        public static FirmwareUpdatePath AnimationData { get { return new FirmwareUpdatePath("animationDataPath"); } }
        public static FirmwareUpdatePath AnimationDataMap { get { return new FirmwareUpdatePath("animationDataMapPath"); } }
        public static FirmwareUpdatePath BoltPlusManifestHeaderPath { get { return new FirmwareUpdatePath("boltplusmanifestheaderpath"); } }
        public static FirmwareUpdatePath BoltPlusCRCTablePath { get { return new FirmwareUpdatePath("boltpluscrctablepath"); } }
        public static FirmwareUpdatePath BoltPlusImagePath { get { return new FirmwareUpdatePath("boltplusimagepath"); } }

        /// <summary>
        /// Written as the field name for this entry in HandleToyDisconnected.
        /// </summary>
        public string Value { get; set; }

    }

    public class FirmwareUpdateControl : IDisposable
    {
        private bool disposed;
        private readonly IToy _toy;
        private Timer _pumpTimer;
        private string _pumpSistr;
        /// <summary>
        /// Cleared when Bluetooth goes off mid-update or when the updater reports failure; the
        /// destroyed branch reads it to decide whether to reconnect the toy.
        /// </summary>
        private bool _reconnect = true;
        /// <summary>
        /// Set from the toy name when the updater is created; the destroyed branch compares it with
        /// the Classic type to choose how to reconnect.
        /// </summary>
        private string _updaterType;
        /// <summary>
        /// True from Start until Cleanup; it turns a second Start into a logged no-op and makes
        /// Cancel do nothing when idle.
        /// </summary>
        private bool _running;
        /// <summary>
        /// Updater instance id from the created reply; -1 means none exists, and Cleanup sends
        /// destroy only when an id is set.
        /// </summary>
        private int _id = -1;
        /// <summary>
        /// Throttle and delay are sent unchanged in the create sistr; no member here changes them.
        /// </summary>
        private int _throttle = 12;
        private int _delay = 10;
        /// <summary>
        /// Filled by callers through FWUPaths before the toy disconnects; each entry is copied into
        /// the create sistr as key.Value mapped to the stored value.
        /// </summary>
        private Dictionary<FirmwareUpdatePath, string> _fwuPaths = new Dictionary<FirmwareUpdatePath, string>();
        private string _classicToyMacAddress;

        private FirmwareUpdaterCoreBridge _fwuBridge;

        public Dictionary<FirmwareUpdatePath, string> FWUPaths { get { return _fwuPaths; } }

        public event EventHandler<FirmwareBluetoothStateEventArgs> FwuBluetoothStateChanged;
        public event EventHandler<FirmwareProgressEventArgs> FwuProgress;
        public event EventHandler FwuComplete;
        public event EventHandler FwuFailed;
        public event EventHandler FwuCleanup;
        public event EventHandler FwuCanceled;
        public event EventHandler FwuWaitingForInterrupt;
        public event EventHandler<string> FwuMessage;
        public event EventHandler<string> FwuErrorMessage;

        public FirmwareUpdateControl(IToy toy) : this(toy, null) { }
        /// <summary>
        /// The updater bridge is built here but not initialized; its Init runs only once the toy
        /// has disconnected.
        /// </summary>
        public FirmwareUpdateControl(IToy toy, string macAddress)
        {
            _toy = toy;
            _classicToyMacAddress = macAddress;

            // this bridge should be running while the FW updater is running
            _fwuBridge = new FirmwareUpdaterCoreBridge();

            SdkLogger.Instance.Information(string.Format("Initializing with name {0} and mac address {1}", toy.Name, macAddress));
        }
        /// <summary>
        /// Runs only if Dispose was not called. It skips the event unsubscriptions and only drops
        /// the bridge reference.
        /// </summary>
        ~FirmwareUpdateControl()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The static NativeBridge events hold a reference to this instance, so disposing detaches
        /// the handlers. The disposed flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (_pumpTimer != null)
                        _pumpTimer.Dispose();
                    _pumpTimer = null;
                    NativeBridge.ReceivedSistr -= NativeBridge_ReceivedSistr;
                    NativeBridge.ReceivedAPIResponse -= NativeBridge_ReceivedAPIResponse;
                    NativeBridge.ReceivedAPIFailure -= NativeBridge_ReceivedAPIFailure;
                    if (_fwuBridge != null)
                        _fwuBridge.SistrReceived -= FwuBridgeSistrReceived;
                }
                _fwuBridge = null;
                disposed = true;
            }
        }

        /// <summary>
        /// Handlers are attached before PutAwayToyAsync so that the disconnected state change that
        /// follows reaches NativeBridge_ReceivedSistr, which carries the update on. The returned
        /// task completes once the toy is put away, not when the update ends.
        /// </summary>
        public async Task Start()
        {
            if (_running)
            {
                SdkLogger.Instance.Information("FirmwareUpdateControl already running.");
                return;
            }

            _running = true;

            SdkLogger.Instance.Information("Starting by Disconnecting Toy...");
            NativeBridge.ReceivedSistr += NativeBridge_ReceivedSistr;
            NativeBridge.ReceivedAPIResponse += NativeBridge_ReceivedAPIResponse;
            NativeBridge.ReceivedAPIFailure += NativeBridge_ReceivedAPIFailure;
            await ToyBox.Instance.PutAwayToyAsync(_toy);
        }

        /// <summary>
        /// Sends cancel with the current id, which is still -1 if created has not arrived yet.
        /// _running stays true until the updater answers cancelled and Cleanup runs.
        /// </summary>
        public void Cancel()
        {
            if (!_running)
            {
                SdkLogger.Instance.Information("FirmwareUpdateControl not running.");
                return;
            }

            SdkLogger.Instance.Information("Canceling FWU process.");

            // we disconnect the toy before starting the fwu proess, sadly we can't use the toy anymore
            var sistrData = new Dictionary<string, string>() { { "id", _id.ToString() } };
            string outSistr = SistrFactory.MakeSistr('f', "cancel", sistrData);
            _fwuBridge.SendSistr(outSistr);
        }

        /// <summary>
        /// Hands over from the SDK core to the updater core: the core handlers are removed and
        /// NativeBridge.Final runs before the updater core starts. The core stays down until the
        /// destroyed reply calls NativeBridge.Init again.
        /// </summary>
        private void HandleToyDisconnected()
        {
            SdkLogger.Instance.Information("Shutting down Core Bridge");

            NativeBridge.ReceivedSistr -= NativeBridge_ReceivedSistr;
            NativeBridge.ReceivedAPIResponse -= NativeBridge_ReceivedAPIResponse;
            NativeBridge.ReceivedAPIFailure -= NativeBridge_ReceivedAPIFailure;
            NativeBridge.Final();

            SdkLogger.Instance.Information("Initializing FWU Core");
            _fwuBridge.Init();
            // Subscribed before create is sent, so the reply to the create message below reaches
            // FwuBridgeSistrReceived.
            _fwuBridge.SistrReceived += FwuBridgeSistrReceived;

            SdkLogger.Instance.Information("Using the following firmware files: ");

            Dictionary<string, string> sistrData = new Dictionary<string, string>();
            _updaterType = getFirmwareUpdaterType(_toy.Name);
            sistrData["name"] = _toy.Name;
            sistrData["type"] = _updaterType;
            sistrData["throttle"] = _throttle.ToString();
            sistrData["delay"] = _delay.ToString();
            sistrData["base64data"] = "0";
            sistrData["ds"] = _toy.ToDiscoveryString();

            // For example, an entry NordicBinPath mapped to "fw.bin" adds the field
            // nordicbinpath=fw.bin.
            foreach (var key in _fwuPaths.Keys)
            {
                sistrData[key.Value] = _fwuPaths[key];
                SdkLogger.Instance.Information(_fwuPaths[key]);
            }

            string outSistr = SistrFactory.MakeSistr('f', "create", sistrData);
            _fwuBridge.SendSistr(outSistr);
        }

        /// <summary>
        /// Resetting _id to -1 after sending destroy means a later call sends nothing more, such as
        /// the call from the destroyed reply that follows succeeded.
        /// </summary>
        private void Cleanup()
        {
            _running = false;

            if (_pumpTimer != null)
                _pumpTimer.Dispose();
            if (_id != -1)
            {
                var sistrData = new Dictionary<string, string>() { { "id", _id.ToString() } };
                string outSistr = SistrFactory.MakeSistr('f', "destroy", sistrData);
                _fwuBridge.SendSistr(outSistr);
                _id = -1;
            }
        }

        /// <summary>
        /// Cleanup runs first, so destroy is sent and _running is cleared before FwuFailed
        /// listeners run.
        /// </summary>
        private void HandleFirmwareUpdateFailed()
        {
            Cleanup();

            FwuFailed?.Invoke(this, EventArgs.Empty);
        }

        #region Firmware Updater Event Handlers

        /// <summary>
        /// Dispatches updater replies by name. The destroyed branch awaits ReadyToyAsync, so the
        /// handler returns to the bridge before that reconnect finishes.
        /// </summary>
        private async void FwuBridgeSistrReceived(object sender, ReceivedSistrEventArgs e)
        {
            IParsedSistr pSistr = e.Sistr;
            if (pSistr == null)
            {
                SdkLogger.Instance.Information("FWU Received null sistr");
                return;
            }
            SdkLogger.Instance.Information(string.Format("FwuBridgeSistrReceived sistr: {0}", pSistr.Name));
            switch (pSistr.Name)
            {
                case "getbthstate":
                    {
                        // Any state other than "on" counts as off. If Bluetooth is off during an
                        // update, cancel is sent, _running is cleared at once and reconnecting is
                        // disabled, so the later destroyed reply leaves the toy disconnected.
                        bool btEnabled = (pSistr.DataDictionary["state"] == "on");
                        SdkLogger.Instance.Information(string.Format("Bluetooth enabled = {0}", btEnabled));
                        if (!btEnabled && _running)
                        {
                            SdkLogger.Instance.Information("Attempting to shutdown FWU process.");
                            Cancel();
                            _running = false;

                            _reconnect = false;
                        }

                        FwuBluetoothStateChanged?.Invoke(this, new FirmwareBluetoothStateEventArgs(btEnabled));
                    }
                    break;

                case "created":
                    SdkLogger.Instance.Information("FWU process created.");
                    // The id assigned by the updater is kept for the start, cancel and destroy
                    // messages.
                    _id = int.Parse(pSistr.DataDictionary["id"]);
                    var sistrData = new Dictionary<string, string>() { { "id", _id.ToString() } };
                    string outSistr = SistrFactory.MakeSistr('f', "start", sistrData);
                    int result = _fwuBridge.SendSistr(outSistr);
                    // A negative send result is treated as failure: Cleanup sends destroy and
                    // FwuFailed is raised.
                    if (result < 0)
                    {
                        SdkLogger.Instance.Information(string.Format("FWU Failed to send sistr: {0}", outSistr));
                        HandleFirmwareUpdateFailed();
                    }
                    else
                    {
                        // Production Firmware update
                        _pumpSistr = SistrFactory.MakeSistr('f', "messagepump", null);
                        // The first tick comes after 1000 ms and then every 1000 ms until Cleanup
                        // disposes the timer; each tick runs PumpMessage on a thread-pool thread.
                        _pumpTimer = new Timer(PumpMessage, null, 1000, 1000);
                    }
                    break;

                case "succeeded":
                    SdkLogger.Instance.Information("FWU process succeeded.");
                    // Cleanup sends destroy, so teardown and reconnect happen later in the
                    // destroyed branch.
                    Cleanup();

                    FwuComplete?.Invoke(this, EventArgs.Empty);
                    break;

                case "failed":
                    SdkLogger.Instance.Information("FWU process failed.");
                    // Cleared before the failure handling so that the destroyed reply does not
                    // reconnect the toy.
                    _reconnect = false;
                    HandleFirmwareUpdateFailed();
                    break;

                case "cancelled":
                    SdkLogger.Instance.Information("FWU process canceled.");
                    // Unlike the Bluetooth-off path, _reconnect is left as it is here, so a user
                    // cancel still reconnects on destroyed.
                    Cleanup();

                    FwuCanceled?.Invoke(this, EventArgs.Empty);
                    break;

                case "progress":
                    // float.Parse uses the current culture, so the value's decimal separator has
                    // to match it.
                    float progress = float.Parse(pSistr.DataDictionary["value"]);
                    SdkLogger.Instance.Information(string.Format("FWU process progress: {0}", progress));

                    FwuProgress?.Invoke(this, new FirmwareProgressEventArgs(progress));
                    break;

                case "waiting":
                    SdkLogger.Instance.Information("FWU process waiting.");
                    FwuWaitingForInterrupt?.Invoke(this, EventArgs.Empty);
                    break;

                case "destroyed":
                    SdkLogger.Instance.Information("FWU process destroyed.");

                    // By this point _id has usually been reset by an earlier Cleanup, so this call
                    // mainly clears _running and the timer.
                    Cleanup();
                    // Tear Down FirmwareUpdater Native Core
                    _fwuBridge.SistrReceived -= FwuBridgeSistrReceived;
                    // The updater core is shut down before NativeBridge.Init, reversing the order
                    // used in HandleToyDisconnected.
                    _fwuBridge.Final();

                    // Restore Core bridge to allow SDK to re-discover. 
                    SdkLogger.Instance.Information("Restoring Core bridge");
                    NativeBridge.Init();

                    if (_reconnect)
                    {
                        SdkLogger.Instance.Information(string.Format("Reconnecting toy: {0}", _toy.Name));
                        // Classic-type toys are found again by scanning for names starting with
                        // "SYTAVAN-"; other types reconnect the same IToy object directly.
                        if (_updaterType == FirmwareUpdateType.Classic.Value)
                        {
                            ToyBox.Instance.LookForToys(new NamePrefixToyFilter(new[] { "SYTAVAN-" }), 0f);
                        }
                        else
                        {
                            await ToyBox.Instance.ReadyToyAsync(_toy);
                        }
                    }
                    else
                    {
                        SdkLogger.Instance.Information("Reconnect flag is false, not reconnecting.");
                    }
                    // Raised after the reconnect attempt has been awaited, or at once when
                    // reconnecting is off.
                    FwuCleanup?.Invoke(this, EventArgs.Empty);
                    break;
                case "logMessage":
                    string message = pSistr.DataDictionary["value"];
                    SdkLogger.Instance.Information("FWU message: " + message);
                    FwuMessage?.Invoke(this, message);
                    break;
                case "logErrorMessage":
                    string logErrorMessage = pSistr.DataDictionary["value"];
                    SdkLogger.Instance.Information("FWU error message: " + logErrorMessage);
                    FwuErrorMessage?.Invoke(this, logErrorMessage);
                    break;
                default:
                    SdkLogger.Instance.Information(string.Format("FWU Received an unknown sistr name: {0}", pSistr.Name));
                    break;
            }
        }

        private void NativeBridge_ReceivedSistr(object sender, ReceivedSistrEventArgs e)
        {
            IParsedSistr pSistr = e.Sistr;
            SdkLogger.Instance.Information(string.Format("FWU got sistr from core: {0}", SistrFactory.MakeSistr(pSistr)));

            var name = pSistr.Name;

            // The && stops int.Parse from running on other sistr names. Only a toychangedstate
            // whose state equals ToyStates.Disconnected moves the update forward.
            if (name == "toychangedstate" && int.Parse(pSistr.DataDictionary["state"]) == (int)ToyStates.Disconnected)
            {
                SdkLogger.Instance.Information(string.Format("Toy {0} disconnected.", _toy.Name));
                HandleToyDisconnected();
            }
        }

        /// <summary>
        /// Core API failures and responses are only logged while this instance is subscribed; they
        /// do not change the update.
        /// </summary>
        private void NativeBridge_ReceivedAPIFailure(object sender, ReceivedApiFailureEventArgs e)
        {
            SdkLogger.Instance.Information(string.Format("FWU got API failure from core: {0}", e));
        }

        private void NativeBridge_ReceivedAPIResponse(object sender, ReceivedApiResponseEventArgs e)
        {
            SdkLogger.Instance.Information(string.Format("FWU got API response from core: {0}", e));
        }

        #endregion Firmware Updater Event Handlers

        /// <summary>
        /// Builds a fresh messagepump sistr on every tick; the null-conditional call skips sending
        /// once Dispose has dropped the bridge.
        /// </summary>
        private void PumpMessage(object statInfo)
        {
            string msg = SistrFactory.MakeSistr('f', "messagepump", null);
            _fwuBridge?.SendSistr(msg);
        }

        /// <summary>
        /// Takes the text before the first '-' as a case-sensitive prefix: "SB-0001" gives "SB" and
        /// so the Bolt type. A name without '-' is matched whole, and any unmatched prefix yields
        /// Unknown.
        /// </summary>
        private string getFirmwareUpdaterType(string toyName)
        {
            string type = FirmwareUpdateType.Unknown.Value;
            string[] splitToyName = toyName.Split('-');
            string prefix = splitToyName[0];

            switch (prefix)
            {
                case "Sytavan":
                    type = FirmwareUpdateType.Classic.Value;
                    break;

                case "SK":
                case "2B":
                case "BB":
                    type = FirmwareUpdateType.V1.Value;
                    break;

                case "GB":
                case "D2":
                case "Q5":
                    type = FirmwareUpdateType.VD1.Value;
                    break;
                case "SM":
                    type = FirmwareUpdateType.Mini.Value;
                    break;
                case "SB":
                    type = FirmwareUpdateType.Bolt.Value;
                    break;
                case "BP":
                    type = FirmwareUpdateType.BoltPlus.Value;
                    break;
                case "RV":
                    type = FirmwareUpdateType.RVR.Value;
                    break;
                case "HG":
                    type = FirmwareUpdateType.Hugo.Value;
                    break;

                default:
                    break;
            }

            return type;
        }
    }
}
