/*
 * Collects identity details from a connected toy and uploads them once every requested value has
 * arrived. Activation first subscribes response handlers for the toy types it recognises, then
 * sends each query command the toy supports, recording one key per expected answer in
 * _requiredResponses. Each successful response handler removes its keys, stores the value in
 * _responseMap and calls UploadStats, which only proceeds once no keys remain. At that point the
 * listeners are detached and, except for Bb8Toy and OllieToy, the collected map is built into a
 * body and uploaded.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v1
{
    using System;
    using System.Collections.Generic;

    using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
    using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
    using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
    using Sytavan.SDK.Robot.Convenience.UWP.Logger;
    using Sytavan.SDK.Robot.Convenience.UWP.Toys;
    using IGetSkuCommand = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.IGetSkuCommand;
    using GetSkuResponseEventArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan.GetSkuResponseEventArgs;

    /// <summary>
    /// A basic debug/utility panel of sorts provided with reference implementations.
    /// </summary>
    public class StatsControl : Sytavan.SDK.Robot.Convenience.UWP.Controls.StatsControl
    {
        public StatsControl(Sytavan.SDK.Robot.Convenience.UWP.Toys.IToy toy) : base(toy, "V1") { }

        protected override void ActivateInternal()
        {
            // Listeners must be attached before the queries go out; a response raised before
            // subscription would have no handler, and its key would stay pending.
            this.AddListeners();
            this.CollectStats();
        }

        /// <summary>
        /// Subscriptions are made per concrete toy type, and OllieToy gets no factory-config CRC
        /// handler. A toy matching none of these types gets no handlers, so its responses never
        /// clear the required keys.
        /// </summary>
        private void AddListeners()
        {
            if (this._toy is Bb8Toy bb8Toy)
            {
                bb8Toy.GetVersionsResponseHandler += this.GetVersionsResponseHandler;
                bb8Toy.GetChassisIdResponseHandler += this.GetChassisIdResponseHandler;
                bb8Toy.GetSkuResponseHandler += this.GetSkuResponseHandler;
                bb8Toy.GetFactoryConfigBlockCrcResponseHandler += this.GetFactoryConfigBlockCrcResponseHandler;
                bb8Toy.GetBluetoothInfoResponseHandler += this.GetBluetoothInfoResponseHandler;
            }

            if (this._toy is OllieToy ollieToy)
            {
                ollieToy.GetVersionsResponseHandler += this.GetVersionsResponseHandler;
                ollieToy.GetChassisIdResponseHandler += this.GetChassisIdResponseHandler;
                ollieToy.GetSkuResponseHandler += this.GetSkuResponseHandler;
                ollieToy.GetBluetoothInfoResponseHandler += this.GetBluetoothInfoResponseHandler;
            }

            if (this._toy is SprkPlusToy sprkPlusToy)
            {
                sprkPlusToy.GetVersionsResponseHandler += this.GetVersionsResponseHandler;
                sprkPlusToy.GetChassisIdResponseHandler += this.GetChassisIdResponseHandler;
                sprkPlusToy.GetSkuResponseHandler += this.GetSkuResponseHandler;
                sprkPlusToy.GetFactoryConfigBlockCrcResponseHandler += this.GetFactoryConfigBlockCrcResponseHandler;
                sprkPlusToy.GetBluetoothInfoResponseHandler += this.GetBluetoothInfoResponseHandler;
            }
        }

        /// <summary>
        /// Mirrors AddListeners so that each subscription made there is removed. Keep the two
        /// methods in step when adding a toy type or a handler.
        /// </summary>
        private void RemoveListeners()
        {
            if (this._toy is Bb8Toy bb8Toy)
            {
                bb8Toy.GetVersionsResponseHandler -= this.GetVersionsResponseHandler;
                bb8Toy.GetChassisIdResponseHandler -= this.GetChassisIdResponseHandler;
                bb8Toy.GetSkuResponseHandler -= this.GetSkuResponseHandler;
                bb8Toy.GetFactoryConfigBlockCrcResponseHandler -= this.GetFactoryConfigBlockCrcResponseHandler;
                bb8Toy.GetBluetoothInfoResponseHandler -= this.GetBluetoothInfoResponseHandler;
            }

            if (this._toy is OllieToy ollieToy)
            {
                ollieToy.GetVersionsResponseHandler -= this.GetVersionsResponseHandler;
                ollieToy.GetChassisIdResponseHandler -= this.GetChassisIdResponseHandler;
                ollieToy.GetSkuResponseHandler -= this.GetSkuResponseHandler;
                ollieToy.GetBluetoothInfoResponseHandler -= this.GetBluetoothInfoResponseHandler;
            }

            if (this._toy is SprkPlusToy sprkPlusToy)
            {
                sprkPlusToy.GetVersionsResponseHandler -= this.GetVersionsResponseHandler;
                sprkPlusToy.GetChassisIdResponseHandler -= this.GetChassisIdResponseHandler;
                sprkPlusToy.GetSkuResponseHandler -= this.GetSkuResponseHandler;
                sprkPlusToy.GetFactoryConfigBlockCrcResponseHandler -= this.GetFactoryConfigBlockCrcResponseHandler;
                sprkPlusToy.GetBluetoothInfoResponseHandler -= this.GetBluetoothInfoResponseHandler;
            }
        }

        /// <summary>
        /// Each key is added before its query is sent, so a response cannot arrive ahead of its
        /// key. The async calls are not awaited; the results come back through the handlers
        /// subscribed in AddListeners.
        /// </summary>
        private void CollectStats()
        {
            if (this._toy is IGetVersionsCommand getVersionsCommand)
            {
                this._requiredResponses.Add("Model");
                getVersionsCommand.GetVersionsAsync();
            }

            // Uses the same Model key as the versions query above.
            if (this._toy is IGetModelNumberCommand getModelNumberCommand)
            {
                this._requiredResponses.Add("Model");
                getModelNumberCommand.GetModelNumberAsync();
            }

            if (this._toy is IGetChassisIdCommand getChassisIdCommand)
            {
                this._requiredResponses.Add("Chassis");
                getChassisIdCommand.GetChassisIdAsync();
            }

            if (this._toy is IGetSkuCommand getSkuCommand)
            {
                this._requiredResponses.Add("SKU");
                getSkuCommand.GetSkuAsync();
            }

            if (this._toy is IGetFactoryConfigBlockCrcCommand getFactoryConfigBlockCrcCommand)
            {
                this._requiredResponses.Add("FcbCrc");
                getFactoryConfigBlockCrcCommand.GetFactoryConfigBlockCrcAsync();
            }

            // One bluetooth-info query answers two keys, and GetBluetoothInfoResponseHandler
            // clears both of them together.
            if (this._toy is IGetBluetoothInfoCommand getBluetoothInfoCommand)
            {
                this._requiredResponses.Add("MACAddress");
                this._requiredResponses.Add("SerialNumber");
                getBluetoothInfoCommand.GetBluetoothInfoAsync();
            }
        }

        /// <summary>
        /// Called after every accepted response, and only the call that empties _requiredResponses
        /// gets past the first check. Example: a toy answering all five queries starts with six
        /// keys, and the bluetooth-info response clears two of them. Whichever of the five handlers
        /// runs last triggers the upload, whatever order the responses arrive in.
        /// </summary>
        private void UploadStats()
        {
            // upload stats only when all requested values are collected 
            if (this._requiredResponses.Count > 0)
                return;

            // Detaching here stops later or repeated responses from re-entering this method after
            // the values are final.
            this.RemoveListeners();

            try
            {
                // BB-8 and Ollie stop here after collecting everything; only Sytavan SPRK+ and
                // other types reach the upload.
                if (this._toy is Bb8Toy || this._toy is OllieToy)
                {
                    // no available op id to add, return
                    return;
                }
                // SprkPlusToy also gets a fixed BotID entry in the map before the body is built.
                if (this._toy is SprkPlusToy)
                {
                    this._responseMap["BotID"] = "8";
                }

                // The one-argument UploadStats overload called here is not defined in this class,
                // so it is not a recursive call to this method.
                var body = this.BuildBody();
                this.UploadStats(body);
            }
            catch (Exception ex)
            {
                // Errors from building or uploading are logged and not rethrown, because the
                // callers are event handlers and have no one to pass the error to.
                SdkLogger.Instance.Error(ex, "Error uploading stats V1");
            }
        }

        private void GetBluetoothInfoResponseHandler(object sender, GetBluetoothInfoResponseEventArgs getBluetoothInfoResponseArgs)
        {
            // A failed response returns before removing its keys. Those keys stay pending, so no
            // upload happens for this activation.
            if (!getBluetoothInfoResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetBluetoothInfoResponseHandler return error" +
                    $" StatusCode: {getBluetoothInfoResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getBluetoothInfoResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            // Remove returns false when the key was already cleared, so a repeated response stores
            // nothing and does not call UploadStats again.
            var isAddressNeeded = this._requiredResponses.Remove("MACAddress");
            var isSerialNumberNeeded = this._requiredResponses.Remove("SerialNumber");

            // if any of these values were needed then write them and upload stats
            if (isAddressNeeded || isSerialNumberNeeded)
            {
                this._responseMap["MACAddress"] = getBluetoothInfoResponseArgs.Address;
                this._responseMap["SerialNumber"] = getBluetoothInfoResponseArgs.Address;
                this.UploadStats();
            }
        }

        private void GetFactoryConfigBlockCrcResponseHandler(object sender, GetFactoryConfigBlockCrcResponseEventArgs getFactoryConfigBlockCrcResponseArgs)
        {
            if (!getFactoryConfigBlockCrcResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetFactoryConfigBlockCrcResponseHandler return error" +
                    $" StatusCode: {getFactoryConfigBlockCrcResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getFactoryConfigBlockCrcResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            // The same rule applies here: only the first successful CRC response is recorded.
            var isCrcNeeded = this._requiredResponses.Remove("FcbCrc");

            // if CRC value wasn't needed, do nothing
            if (isCrcNeeded)
            {
                // The CRC is stored in its ToString form, since every map entry is held as text.
                this._responseMap["FcbCrc"] = getFactoryConfigBlockCrcResponseArgs.Crc.ToString();
                this.UploadStats();
            }
        }

        private void GetSkuResponseHandler(object sender, GetSkuResponseEventArgs getSkuResponseArgs)
        {
            if (!getSkuResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetSkuResponseHandler return error" +
                    $" StatusCode: {getSkuResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getSkuResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            var isSkuNeeded = this._requiredResponses.Remove("SKU");

            // if sku value wasn't needed, do nothing
            if (isSkuNeeded)
            {
                // The SKU arrives as raw bytes, and the whole array is decoded as UTF-8 text.
                this._responseMap["SKU"] = System.Text.Encoding.UTF8.GetString(getSkuResponseArgs.Sku, 0, getSkuResponseArgs.Sku.Length);
                this.UploadStats();
            }
        }

        private void GetChassisIdResponseHandler(object sender, GetChassisIdResponseEventArgs getChassisIdResponseArgs)
        {
            if (!getChassisIdResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetChassisIdResponseHandler return error" +
                    $" StatusCode: {getChassisIdResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getChassisIdResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            var isChassisNeeded = this._requiredResponses.Remove("Chassis");

            // if chassis value wasn't needed, do nothing
            if (isChassisNeeded)
            {
                // The chassis identifier is converted with ToString before it is stored.
                this._responseMap["Chassis"] = getChassisIdResponseArgs.Identifier.ToString();
                this.UploadStats();
            }
        }

        private void GetVersionsResponseHandler(object sender, GetVersionsResponseEventArgs getVersionsResponseArgs)
        {
            if (!getVersionsResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetVersionsResponseHandler return error" +
                    $" StatusCode: {getVersionsResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getVersionsResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            // Only this handler clears the Model key, including when the model-number branch of
            // CollectStats also registered it.
            var isModelNeeded = this._requiredResponses.Remove("Model");

            // if model value wasn't needed, do nothing
            if (isModelNeeded)
            {
                // Only ModelNumber is kept from the versions response, stored as text under Model.
                this._responseMap["Model"] = getVersionsResponseArgs.ModelNumber.ToString();
                this.UploadStats();
            }
        }
    }
}
