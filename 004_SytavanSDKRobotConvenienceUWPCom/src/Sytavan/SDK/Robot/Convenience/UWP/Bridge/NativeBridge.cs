/*
 * Wraps one shared static facade object and turns its three callbacks into static events. Init
 * subscribes to the callbacks and Final removes them and shuts the facade down. The _isInitialized
 * flag makes both calls repeat-safe and gates the send methods. Incoming sistr strings are parsed
 * with SistrFactory before they are raised, and empty or unparseable ones are only logged. The
 * async variants run the synchronous calls through Task.Factory.StartNew. The class also splits
 * slash-separated discovery strings and builds 'b' control sistrs for logging, Bluetooth state and
 * async forwarding.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using ElbeVia.Helpers;

namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    internal static class NativeBridge
    {
        #region Private Properties
        /// <summary>
        /// The one facade instance that every caller shares; Init and Final drive its lifetime.
        /// </summary>
        private static readonly TelneRio.ConvenienceFacade convenienceFacade = new TelneRio.ConvenienceFacade();
        /// <summary>
        /// Set before facade.Init runs and cleared only after facade.Final, so a repeated Init or
        /// Final returns at once.
        /// </summary>
        private static bool _isInitialized;
        /// <summary>
        /// Passed to both CreateObject and DestroyObject, so creating and destroying refer to the
        /// same object type.
        /// </summary>
        private const int RobotObjectType = 2;

        #endregion

        #region Callback Definitions

        private delegate void APIResponseHandler(int toyId, byte did, byte cid, byte[] data, uint dataLength, byte source);
        private delegate void APIFailureHandler(int toyId, byte did, byte cid, byte mrsp, byte source);
        private delegate void SistrReceivedHandler(int sistrId, String sistr);

        #endregion

        #region Internal Events

        public static event EventHandler<ReceivedSistrEventArgs> ReceivedSistr;

        public static event EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;

        public static event EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;

        #endregion

        /// <summary>
        /// The callbacks are attached after facade.Init, and they are attached only once, because
        /// repeated calls return at the flag check.
        /// </summary>
        public static void Init()
        {
            if (_isInitialized)
                return;

            _isInitialized = true;

            convenienceFacade.Init();

            convenienceFacade.SistrReceivedHandler += ConvenienceFacade_SistrReceivedHandler;
            convenienceFacade.APICommandResponseHandler += ConvenienceFacade_APICommandResponseHandler;
            convenienceFacade.APICommandFailureHandler += ConvenienceFacade_APICommandFailureHandler;
        }

        /// <summary>
        /// The sender is null because the class is static; subscribers get only the event
        /// arguments.
        /// </summary>
        private static void ConvenienceFacade_APICommandFailureHandler(object sender, TelneRio.APICommandFailureArgs e)
        {
            SdkLogger.Instance.Warn($"ConvenienceFacade_APICommandFailureHandler ToyId: {e.ToyId} Did: 0x{e.Did:X2} Cid: 0x{e.Cid:X2}");
            ReceivedAPIFailure?.Invoke(null, new ReceivedApiFailureEventArgs(e.ToyId, e.Did, e.Cid, e.Mrsp, e.Source));
        }

        private static void ConvenienceFacade_APICommandResponseHandler(object sender, TelneRio.APICommandResponseArgs e)
        {
            // A null payload becomes an empty array, so the hex log and subscribers never see
            // null. DataLen is passed on as reported and can therefore differ from data.Length.
            var data = e.GetData() ?? new byte[0];
            SdkLogger.Instance.Debug($"ConvenienceFacade_APICommandResponseHandler ToyId: {e.ToyId} Did: 0x{e.Did:X2} Cid: 0x{e.Cid:X2} DataLen: {e.DataLen} Data: {PrivateUtilities.ToHexString(data)}");
            ReceivedAPIResponse?.Invoke(null, new ReceivedApiResponseEventArgs(e.ToyId, e.Did, e.Cid, data, e.DataLen, e.Source));
        }

        private static void ConvenienceFacade_SistrReceivedHandler(object sender, TelneRio.SistrReceivedArgs e)
        {
            SdkLogger.Instance.Debug($"ConvenienceFacade_SistrReceivedHandler SistrId: {e.SistrId} Sistr: {e.Sistr}");

            // Empty or null strings are dropped before parsing and never reach ReceivedSistr.
            if (string.IsNullOrEmpty(e.Sistr))
            {
                SdkLogger.Instance.Warn("Error parsing sistr string. String is null or empty");
                return;
            }

            // A null result from ParseSistr counts as a parse failure, so the event is raised only
            // with a parsed object.
            var parsedSistr = SistrFactory.ParseSistr(e.Sistr);
            if (parsedSistr == null)
            {
                SdkLogger.Instance.Warn("Error parsing sistr string. String = " + e.Sistr);
                return;
            }

            SdkLogger.Instance.Debug("Received sistr: " + e.Sistr);

            ReceivedSistr?.Invoke(null, new ReceivedSistrEventArgs(e.SistrId, parsedSistr));
        }

        /// <summary>
        /// Runs the synchronous Init on a task; the task completes when Init returns.
        /// </summary>
        public static async Task InitAsync()
        {
            await Task.Factory.StartNew(() =>
            {
                Init();
            });
        }

        /// <summary>
        /// Reverses Init: the handlers are detached before facade.Final, so nothing is forwarded
        /// during teardown, and the flag is cleared last.
        /// </summary>
        public static void Final()
        {
            if (!_isInitialized)
                return;

            convenienceFacade.SistrReceivedHandler -= ConvenienceFacade_SistrReceivedHandler;
            convenienceFacade.APICommandResponseHandler -= ConvenienceFacade_APICommandResponseHandler;
            convenienceFacade.APICommandFailureHandler -= ConvenienceFacade_APICommandFailureHandler;

            convenienceFacade.Final();

            _isInitialized = false;
        }

        public static async Task FinalAsync()
        {
            await Task.Factory.StartNew(() =>
            {
                Final();
            });
        }

        /// <summary>
        /// Uses object id 0.
        /// </summary>
        public static int SendSistr(String sistr)
        {
            return SendSistr(0, sistr);
        }

        /// <summary>
        /// Returns -1 without reaching the facade when the bridge is not initialized; otherwise
        /// returns the StatusCode of the facade's result.
        /// </summary>
        public static int SendSistr(int sistrObjectId, string sistr)
        {
            if (!_isInitialized)
            {
                SdkLogger.Instance.Warn("Cannot send sistr before NativeBridge is initialized.");
                SdkLogger.Instance.Warn(string.Format("Cancelled sistr: {0}", sistr));
                return -1;
            }

            SdkLogger.Instance.Debug("Sending sistr: " + sistr);
            return convenienceFacade.SendSistr(sistrObjectId, sistr).StatusCode;
        }

        public static async Task<int> SendSistrAsync(String sistr)
        {
            return await SendSistrAsync(0, sistr);
        }

        public static async Task<int> SendSistrAsync(int sistrObjectId, string sistr)
        {
            return await Task.Factory.StartNew(() => SendSistr(sistrObjectId, sistr));
        }

        /// <summary>
        /// Returns -1 before any task starts if the bridge is not initialized. Null data is sent as
        /// an empty array with length 0. If the facade throws, the error is logged and 0 is
        /// returned, because status starts at 0.
        /// </summary>
        public static async Task<int> SendAPICommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            if (!_isInitialized)
                return -1;

            if (data == null)
                data = new byte[0];

            SdkLogger.Instance.Debug($"SendAPICommand Target: {target:X2} Did: 0x{did:X2} Cid: 0x{cid:X2} Data: {PrivateUtilities.ToHexString(data)}");

            return await Task.Factory.StartNew(() =>
            {
                var status = 0;
                try
                {
                    status = convenienceFacade.SendAPICommand(nativeObjectId, did, cid, data, data.Length, target);
                }
                catch (Exception e)
                {
                    SdkLogger.Instance.Error(e, $"SendAPICommand Error Target: {target:X2} Did: 0x{did:X2} Cid: 0x{cid:X2} Data: {PrivateUtilities.ToHexString(data)}");
                }

                return status;
            });
        }

        /// <summary>
        /// The logger is replaced before the sistr is sent. For example, isEnabled true yields the
        /// properties {"enable":"1"} for the "setlogs" sistr, which is sent with object id 0.
        /// </summary>
        public static async Task EnableLoggingAsync(bool isEnabled, Microsoft.Extensions.Logging.ILogger logger, LogLevel logLevel)
        {
            SdkLogger.Instance.SetLogger (logger, logLevel);
            var properties = new Dictionary<string, string> { { isEnabled ? "enable" : "disable", "1" } };
            var sistr = SistrFactory.MakeSistr('b', "setlogs", properties);

            await SendSistrAsync(0, sistr);
        }

        /// <summary>
        /// The returned id is the value to pass to DestroyNativeToyAsync later.
        /// </summary>
        public static async Task<int> CreateNativeToyAsync()
        {
            return await Task.Factory.StartNew(() => convenienceFacade.CreateObject(RobotObjectType));
        }

        public static async Task DestroyNativeToyAsync(int nativeToyId)
        {
            await Task.Factory.StartNew(() => convenienceFacade.DestroyObject(nativeToyId, RobotObjectType));
        }

        /// <summary>
        /// Discovery strings are split on "/" with empty pieces dropped: field 0 is the name, field
        /// 1 the RSSI and field 2 the identifier. For example, "Abc/-60L/XY" gives the name "Abc".
        /// Fewer fields than needed throw IndexOutOfRangeException.
        /// </summary>
        public static String NameFromDiscoveryString(string ds)
        {
            return ds.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        public static sbyte RssiFromDiscoveryString(string ds)
        {
            // Every "L" in the second field is removed before parsing, so "-60L" becomes -60.
            // Non-numeric text throws FormatException, and values outside -128..127 throw
            // OverflowException.
            return sbyte.Parse(ds.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace("L", ""));
        }

        public static String IdentifierFromDiscoveryString(string ds)
        {
            return ds.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries)[2];
        }

        /// <summary>
        /// Only sends the request with no properties; the awaited task carries no reply.
        /// </summary>
        public static async Task ReadBluetoothState()
        {
            var sistr = SistrFactory.MakeSistr('b', "getbthstate");
            await SendSistrAsync(sistr);
        }

        public static async Task EnableForwardAllAsyncs(bool enable)
        {
            // The flag is carried as in setlogs: one "enable" or "disable" entry valued "1".
            var sistr = SistrFactory.MakeSistr('b', "forwardasyncs", new Dictionary<string, string> { { enable ? "enable" : "disable", "1" } });
            // Sent with object id 0 through the one-argument overload.
            await SendSistrAsync(sistr);
        }
    }
}
