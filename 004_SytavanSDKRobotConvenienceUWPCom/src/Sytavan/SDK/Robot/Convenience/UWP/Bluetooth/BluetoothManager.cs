namespace Sytavan.SDK.Robot.Convenience.UWP.Bluetooth
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Windows.Devices.Bluetooth.Advertisement;
    using Windows.Devices.Enumeration;

    using Toys.Events;
    using Toys.Filters;

    /// <summary>
    /// Class used to discover toys via bluetooth.
    /// </summary>
    public class BluetoothManager
    {
        /// <summary>
        /// Does nothing while either watcher is still running or stopping, so a second call cannot
        /// create overlapping watchers.
        /// </summary>
        public void lookForToys()
        {
            if (IsBleWatcherRunning() || IsClassicWatcherRunning())
                return;

            // The classic watcher runs for classic filters and for the default filter that accepts
            // everything.
            if (_toyFilter.IsClassic() || _toyFilter is AnythingToyFilter)
            {
                // Start sytavan classic watcher
                string AQSFilter = "System.Devices.DevObjectType:=5 AND System.Devices.Aep.ProtocolId:=\"{E0CBF06C-CD8B-4647-BB8A-263B43F0F974}\" AND (System.Devices.Aep.IsPaired:=System.StructuredQueryType.Boolean#True OR System.Devices.Aep.Bluetooth.IssueInquiry:=System.StructuredQueryType.Boolean#False)";
                // Association endpoints are requested with no extra properties; the query matches
                // paired devices or skips a fresh inquiry.
                _classicWatcher = DeviceInformation.CreateWatcher(
                    AQSFilter,
                    null, // don't request additional properties for this sample
                    DeviceInformationKind.AssociationEndpoint);

                _classicWatcher.Added += Watcher_DeviceAdded;
                _classicWatcher.Stopped += Watcher_Stopped;

                // Start watching for paired and un-paired devices
                _classicWatcher.Start();
            }

            // The default filter is not classic, so with it both the classic and the BLE watchers
            // start.
            if (!_toyFilter.IsClassic())
            {
                // Start sytavan bluetooth low energy watcher
                _bleWatcher = new BluetoothLEAdvertisementWatcher
                {
                    ScanningMode = BluetoothLEScanningMode.Active,
                };

                // Set the in-range threshold to -128dBm, the lowest value, so every advertisement 
                // is considered "in-range". 
                // Note that this value should be a negative value. 
                _bleWatcher.SignalStrengthFilter.InRangeThresholdInDBm = -128;

                // Set the out-of-range threshold to -128 dBm as well, so an advertisement is only 
                // considered out of range once the OutOfRangeTimeout elapses. 
                _bleWatcher.SignalStrengthFilter.OutOfRangeThresholdInDBm = -128;

                // Set the out-of-range timeout to be 2 seconds. 
                _bleWatcher.SignalStrengthFilter.OutOfRangeTimeout = TimeSpan.FromMilliseconds(2000);

                // Finally configure the BLE Device watcher and register for callbacks on "Received" event
                // which is emitted when an advertisement packet is received from a device and "Stopped"
                // event which is emitted when the watcher has stopped
                _bleWatcher.Received += OnAdvertisementReceived;
                _bleWatcher.Stopped += OnAdvertisementWatcherStopped;
                _bleWatcher.Start();
            }
        }

        /// <summary>
        /// Stop is asynchronous; the Stopped handlers later clear the watcher fields.
        /// </summary>
        public void stopLookingForToys()
        {
            if (IsBleWatcherRunning())
                _bleWatcher.Stop();
            if (IsClassicWatcherRunning())
                _classicWatcher.Stop();
        }

        public void SetFilter(IToyFilter toyFilter)
        {
            _toyFilter = toyFilter;
        }

        /// <summary>
        /// The finalizer unsubscribes and drops both watchers so their events no longer reach this
        /// object.
        /// </summary>
        ~BluetoothManager()
        {
            this.Reset();
        }

        /// <summary>
        /// A stopping watcher still counts as running, so restarting waits for its Stopped event.
        /// </summary>
        public bool IsBleWatcherRunning()
        {
            var status = _bleWatcher?.Status ?? BluetoothLEAdvertisementWatcherStatus.Stopped;
            return (status == BluetoothLEAdvertisementWatcherStatus.Started ||
                    status == BluetoothLEAdvertisementWatcherStatus.Stopping);
        }

        /// <summary>
        /// EnumerationCompleted counts as running because the device watcher keeps reporting
        /// changes after the first pass.
        /// </summary>
        public bool IsClassicWatcherRunning()
        {
            var status = this._classicWatcher?.Status ?? DeviceWatcherStatus.Stopped;
            return (status == DeviceWatcherStatus.Started ||
                    status == DeviceWatcherStatus.Stopping ||
                    status == DeviceWatcherStatus.EnumerationCompleted);
        }

        public void Reset()
        {
            this.stopLookingForToys();

            if (_bleWatcher != null)
            {
                _bleWatcher.Received -= OnAdvertisementReceived;
                _bleWatcher.Stopped -= OnAdvertisementWatcherStopped;
            }

            if (_classicWatcher != null)
            {
                _classicWatcher.Added -= Watcher_DeviceAdded;
                this._classicWatcher.Stopped -= this.Watcher_Stopped;
            }

            this._classicWatcher = null;
            this._bleWatcher = null;
        }

        private async void OnAdvertisementReceived(BluetoothLEAdvertisementWatcher watcher, BluetoothLEAdvertisementReceivedEventArgs eventArgs)
        {
            // Only advertisements carrying one of the known service UUIDs pass, compared
            // case-insensitively since the list mixes cases.
            if (!eventArgs.Advertisement.ServiceUuids.Any(uuid => this._uuidList.Any(s => s.Equals(uuid.ToString(), StringComparison.OrdinalIgnoreCase))))
                return;

            var localName = eventArgs.Advertisement.LocalName;
            if (string.IsNullOrEmpty(localName))
            {
                // With no local name in the advertisement, the name is read from the device by
                // address instead.
                var device = await Windows.Devices.Bluetooth.BluetoothLEDevice.FromBluetoothAddressAsync(eventArgs.BluetoothAddress);
                if (device == null)
                    return;
                localName = device.Name;
            }

            var toyInfo = new ToyFoundEventArgs(
                localName,
                eventArgs.RawSignalStrengthInDBm,
                eventArgs.BluetoothAddress.ToString());

            // Raises the event only when the current filter keeps the toy; it runs on the
            // watcher's callback thread.
            if (!this._toyFilter.ShouldFilter(toyInfo))
                this.HandleToyDiscovered(this, toyInfo);
        }

        private void OnAdvertisementWatcherStopped(BluetoothLEAdvertisementWatcher watcher, BluetoothLEAdvertisementWatcherStoppedEventArgs eventArgs)
        {
            // Clearing the field lets IsBleWatcherRunning report stopped and lets lookForToys
            // start a new watcher.
            this._bleWatcher = null;
        }

        /// <summary>
        /// Handler for discovering classic bluetooth devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="deviceInfo"></param>
        private void Watcher_DeviceAdded(DeviceWatcher sender, DeviceInformation deviceInfo)
        {
            // Classic devices are matched by name prefix; signal strength is reported as 0 and the
            // device id stands in for the address.
            if (deviceInfo.Name.StartsWith("Sytavan-"))
            {
                var toyInfo = new ToyFoundEventArgs(deviceInfo.Name, 0, deviceInfo.Id);
                this.HandleClassicToysDiscovered(this, toyInfo);
            }
        }

        private void Watcher_Stopped(DeviceWatcher sender, object obj)
        {
            this._classicWatcher = null;
        }

        public event EventHandler<ToyFoundEventArgs> HandleToyDiscovered;
        public event EventHandler<ToyFoundEventArgs> HandleClassicToysDiscovered;

        /// <summary>
        /// BLE watcher for discovering new toys.
        /// </summary>
        private BluetoothLEAdvertisementWatcher _bleWatcher;

        private DeviceWatcher _classicWatcher;

        /// <summary>
        /// This is the list of sytavan bluetooth UUIDs.
        /// Used to validate if the toy found is compatible with our sdk.
        /// </summary>
        private List<string> _uuidList = new List<string> { "22bb746f-2ba0-7554-2d6f-726568705327", "00010001-574f-4f20-5370-6865726f2121", "00020001-574F-4F20-5370-6865726F2121" };

        /// <summary>
        /// The current toy filter. By default, is the Anything filter, which means it returns all toys
        /// </summary>
        private IToyFilter _toyFilter = new AnythingToyFilter();
    }
}
