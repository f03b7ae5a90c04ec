/*
 * Gathers identifying details from a connected toy and uploads them once every requested detail
 * has arrived. Activation first subscribes response handlers chosen by the toy's concrete type. It
 * then sends one request for each command interface the toy implements, recording an expected key
 * in _requiredResponses for each. Each successful response removes its key and stores its value in
 * _responseMap under that key. The response that empties _requiredResponses unsubscribes the
 * handlers, builds a body and uploads it; a failed response is only logged, so its key stays
 * pending and no upload follows.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using ElbeVia.Helpers;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
    public class StatsControl : Controls.StatsControl
    {
        /// <summary>
        /// The toy and the "V2" tag go to the base class, which also supplies _toy,
        /// _requiredResponses, _responseMap and _urlSuffix used throughout this class.
        /// </summary>
        public StatsControl(IToy toy) : base(toy, "V2")
        {
        }

        /// <summary>
        /// Handlers must be attached before any request goes out; a response raised before
        /// subscription would be missed, its key would never be removed, and the upload would never
        /// run.
        /// </summary>
        protected override void ActivateInternal()
        {
            AddListeners();
            CollectStats();
        }

        /// <summary>
        /// Subscriptions are picked by concrete toy type, while CollectStats picks requests by
        /// command interface. The two must agree for each toy: a request whose response event has
        /// no handler here leaves its key pending forever.
        /// </summary>
        private void AddListeners()
        {
            if (_toy is Bb9EToy bb9EToy)
            {
                bb9EToy.GetChassisIdResponseHandler += GetChassisIdResponseHandler;
                bb9EToy.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                bb9EToy.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
            }

            if (_toy is R2D2Toy r2D2Toy)
            {
                r2D2Toy.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                r2D2Toy.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                r2D2Toy.GetThreeCharacterSkuResponseHandler += GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is R2Q5Toy r2Q5Toy)
            {
                r2Q5Toy.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                r2Q5Toy.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                r2Q5Toy.GetThreeCharacterSkuResponseHandler += GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is SytavanBoltToy sytavanBolt)
            {
                sytavanBolt.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                sytavanBolt.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                sytavanBolt.GetSkuResponseHandler += GetSkuResponseHandler;
            }

            if (_toy is SytavanMiniToy sytavanMini)
            {
                sytavanMini.GetChassisIdResponseHandler += GetChassisIdResponseHandler;
                sytavanMini.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                sytavanMini.GetModelNumberResponseHandler += GetModelNumberResponseHandler;
                sytavanMini.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                sytavanMini.GetThreeCharacterSkuResponseHandler += GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is SytavanRvrToy sytavanRvr)
            {
                sytavanRvr.GetChassisIdResponseHandler += GetChassisIdResponseHandler;
                sytavanRvr.GetMacAddressResponseHandler += GetMacAddressResponseHandler;
                sytavanRvr.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                sytavanRvr.GetSkuResponseHandler += GetSkuResponseHandler;
            }

            if (_toy is SytavanBoltPlusToy sytavanBoltPlus)
            {
                sytavanBoltPlus.GetStatsIdResponseHandler += GetStatsIdResponseHandler;
                sytavanBoltPlus.GetSkuResponseHandler += GetSkuResponseHandler;
                sytavanBoltPlus.GetUidResponseHandler += GetUidResponseHandler;
            }
        }

        /// <summary>
        /// Mirrors AddListeners branch for branch, so any subscription added there needs a matching
        /// removal here or the handler stays attached to the toy.
        /// </summary>
        private void RemoveListeners()
        {
            if (_toy is Bb9EToy bb9EToy)
            {
                bb9EToy.GetChassisIdResponseHandler -= GetChassisIdResponseHandler;
                bb9EToy.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                bb9EToy.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
            }

            if (_toy is R2D2Toy r2D2Toy)
            {
                r2D2Toy.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                r2D2Toy.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                r2D2Toy.GetThreeCharacterSkuResponseHandler -= GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is R2Q5Toy r2Q5Toy)
            {
                r2Q5Toy.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                r2Q5Toy.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                r2Q5Toy.GetThreeCharacterSkuResponseHandler -= GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is SytavanBoltToy sytavanBolt)
            {
                sytavanBolt.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                sytavanBolt.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                sytavanBolt.GetSkuResponseHandler -= GetSkuResponseHandler;
            }

            if (_toy is SytavanMiniToy sytavanMini)
            {
                sytavanMini.GetChassisIdResponseHandler -= GetChassisIdResponseHandler;
                sytavanMini.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                sytavanMini.GetModelNumberResponseHandler -= GetModelNumberResponseHandler;
                sytavanMini.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                sytavanMini.GetThreeCharacterSkuResponseHandler -= GetThreeCharacterSkuResponseHandler;
            }

            if (_toy is SytavanRvrToy sytavanRvr)
            {
                sytavanRvr.GetChassisIdResponseHandler -= GetChassisIdResponseHandler;
                sytavanRvr.GetMacAddressResponseHandler -= GetMacAddressResponseHandler;
                sytavanRvr.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                sytavanRvr.GetSkuResponseHandler -= GetSkuResponseHandler;
            }

            if (_toy is SytavanBoltPlusToy sytavanBoltPlus)
            {
                sytavanBoltPlus.GetStatsIdResponseHandler -= GetStatsIdResponseHandler;
                sytavanBoltPlus.GetSkuResponseHandler -= GetSkuResponseHandler;
                sytavanBoltPlus.GetUidResponseHandler -= GetUidResponseHandler;
            }
        }

        /// <summary>
        /// Each key is added before its request is sent, so even a response that arrives at once
        /// finds its key. For example, a toy implementing the chassis, stats-id and MAC commands
        /// queues "Chassis", "BotID" and "MACAddress", and only the third successful response lets
        /// UploadStats proceed.
        /// </summary>
        private void CollectStats()
        {
            if (_toy is IGetChassisIdCommand getChassisIdCommand)
            {
                _requiredResponses.Add("Chassis");
                getChassisIdCommand.GetChassisIdAsync();
            }

            if (_toy is IGetSkuCommand getSkuCommand)
            {
                _requiredResponses.Add("SKU");
                getSkuCommand.GetSkuAsync();
            }

            // Uses the same "SKU" key as the full SKU request, so either kind of SKU response
            // fills the same map entry and satisfies the same pending key.
            if (_toy is IGetThreeCharacterSkuCommand getThreeCharacterSkuCommand)
            {
                _requiredResponses.Add("SKU");
                getThreeCharacterSkuCommand.GetThreeCharacterSku();
            }

            if (_toy is IGetStatsIdCommand getStatsIdCommand)
            {
                _requiredResponses.Add("BotID");
                getStatsIdCommand.GetStatsIdAsync();
            }

            if (_toy is IGetModelNumberCommand getModelNumberCommand)
            {
                _requiredResponses.Add("Model");
                getModelNumberCommand.GetModelNumberAsync();
            }

            if (_toy is IGetMacAddressCommand getMacAddressCommand)
            {
                _requiredResponses.Add("MACAddress");
                getMacAddressCommand.GetMacAddressAsync();
            }

            // The UID result is tracked and stored under "MACAddress", the same key as the MAC
            // request; its handler converts the bytes to a hex string first.
            if (_toy is IGetUidCommand getUidCommand)
            {
                _requiredResponses.Add("MACAddress");
                getUidCommand.GetUidAsync();
            }
        }

        /// <summary>
        /// Every handler calls this after a successful response, but it does nothing until no keys
        /// remain. With three pending keys, the first two calls return here and only the third
        /// continues.
        /// </summary>
        private void UploadStats()
        {
            if (_requiredResponses.Count > 0)
                return;

            // Listeners are dropped before the suffix check, so handlers are detached even when
            // the upload is abandoned, and later responses cannot call back into this method.
            RemoveListeners();

            if (string.IsNullOrWhiteSpace(_urlSuffix))
            {
                SdkLogger.Instance.Error("StatsControl V2 urlSuffix is null or empty");
                return;
            }

            // Failures while building or sending the body are logged and not rethrown, so the
            // response handler that triggered the upload still returns normally.
            try
            {
                var body = BuildBody();

                UploadStats(body);
            }
            catch (Exception e)
            {
                SdkLogger.Instance.Error(e, "Error uploading stats");
            }
        }

        /// <summary>
        /// Each handler follows one pattern. On an unsuccessful status it logs the status code and
        /// description and leaves the key pending, which blocks the upload for this activation.
        /// Remove returns false when the key is absent, because it was never requested or was
        /// already answered, so repeated responses neither overwrite the map nor trigger another
        /// upload.
        /// </summary>
        private void GetChassisIdResponseHandler(object sender, GetChassisIdResponseEventArgs getChassisIdResponseArgs)
        {
            if (!getChassisIdResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetChassisIdResponseHandler return error StatusCode: {getChassisIdResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getChassisIdResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("Chassis"))
            {
                // The identifier is stored as its ToString text, since every map value is a
                // string.
                _responseMap["Chassis"] = getChassisIdResponseArgs.Identifier.ToString();
                UploadStats();
            }
        }

        private void GetSkuResponseHandler(object sender, GetSkuResponseEventArgs getSkuResponseArgs)
        {
            if (!getSkuResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetSkuResponseHandler return error StatusCode: {getSkuResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getSkuResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("SKU"))
            {
                // Writes the same "SKU" entry as the three-character SKU handler; whichever
                // response removes the key first is the value kept.
                _responseMap["SKU"] = getSkuResponseArgs.Sku;
                UploadStats();
            }
        }

        private void GetThreeCharacterSkuResponseHandler(object? sender, GetThreeCharacterSkuResponseEventArgs getThreeCharacterSkuResponseArgs)
        {
            if (!getThreeCharacterSkuResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetThreeCharacterSkuResponseHandler return error StatusCode: {getThreeCharacterSkuResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getThreeCharacterSkuResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("SKU"))
            {
                // Shares the "SKU" key with the full SKU handler, so the first successful SKU
                // response of either kind wins.
                _responseMap["SKU"] = getThreeCharacterSkuResponseArgs.Sku;
                UploadStats();
            }
        }

        private void GetStatsIdResponseHandler(object sender, GetStatsIdResponseEventArgs getStatsIdResponseArgs)
        {
            if (!getStatsIdResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetStatsIdResponseHandler return error StatusCode: {getStatsIdResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getStatsIdResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("BotID"))
            {
                // The stats id is stored as text under "BotID", the key CollectStats queued for
                // it.
                _responseMap["BotID"] = getStatsIdResponseArgs.StatsId.ToString();
                UploadStats();
            }
        }

        private void GetModelNumberResponseHandler(object? sender, GetModelNumberResponseEventArgs getModelNumberResponseArgs)
        {
            if (!getModelNumberResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetModelNumberResponseHandler return error StatusCode: {getModelNumberResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getModelNumberResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("Model"))
            {
                // The model value is converted with ToString, so the stored form depends on that
                // type's string conversion.
                _responseMap["Model"] = getModelNumberResponseArgs.Model.ToString();
                UploadStats();
            }
        }

        private void GetMacAddressResponseHandler(object sender, GetMacAddressResponseEventArgs getMacAddressResponseArgs)
        {
            if (!getMacAddressResponseArgs.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetMacAddressResponseHandler return error StatusCode: {getMacAddressResponseArgs.ResponseStatus.StatusCode} StatusDescription: {getMacAddressResponseArgs.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("MACAddress"))
            {
                // The MAC address string is stored as is; the UID handler writes to this same key.
                _responseMap["MACAddress"] = getMacAddressResponseArgs.MacAddress;
                UploadStats();
            }
        }

        private void GetUidResponseHandler(object? sender, GetUidResponseEventArgs getUidResponse)
        {
            if (!getUidResponse.ResponseStatus.IsSuccessful)
            {
                SdkLogger.Instance.Error($"GetUidResponseHandler return error StatusCode: {getUidResponse.ResponseStatus.StatusCode} StatusDescription: {getUidResponse.ResponseStatus.StatusDescription}");
                return;
            }

            if (_requiredResponses.Remove("MACAddress"))
            {
                // The raw UID is turned into a hex string with PrivateUtilities.ToHexString and
                // stored under "MACAddress", taking the place of a MAC address for toys that
                // answer with a UID.
                _responseMap["MACAddress"] = PrivateUtilities.ToHexString(getUidResponse.Uid);
                UploadStats();
            }
        }
    }
}
