/*
 * For one token and processor, keeps the supported streaming services keyed by name and a subset
 * enabled for streaming keyed by id, and encodes the enabled subset as bytes. Add a service with
 * AddStreamingService before enabling it. Enable and disable look the service up by name among the
 * supported services, so a name that was never added does nothing. RemoveStreamingService changes
 * only the supported map. An enabled entry for the same service stays until
 * DisableAllStreamingServices runs, or until it is disabled before it is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElbeVia.Controls {
    public class StreamingServiceSlot {
        private short _token;
        private byte _processor;
        private Dictionary<string, StreamingService> _supportedStreamingServicesByName;
        private Dictionary<int, StreamingService> _enabledStreamingServicesById;

        public short Token { get { return _token; } }
        public byte Processor { get { return _processor; } }
        public Dictionary<string, StreamingService> SupportedStreamingServicesByName { get { return _supportedStreamingServicesByName; } }
        public Dictionary<int, StreamingService> EnabledStreamingServicesById { get { return _enabledStreamingServicesById; } }

        public StreamingServiceSlot(short token, byte processor) {
            _token = token;
            _processor = processor;
            _supportedStreamingServicesByName = new Dictionary<string, StreamingService>();
            _enabledStreamingServicesById = new Dictionary<int, StreamingService>();
        }

        public void AddStreamingService(StreamingService streamingService) {
            // A later service with a name already in use is ignored and does not replace the
            // first.
            if (_supportedStreamingServicesByName.ContainsKey(streamingService.Name)) {
                return;
            }

            // The count is checked before adding, so at most six services fit. With five present
            // the test is false and a sixth is added; with six it returns.
            if (_supportedStreamingServicesByName.Count() > 5) {
                return;
            }

            _supportedStreamingServicesByName.Add(streamingService.Name, streamingService);
        }

        public void RemoveStreamingService(StreamingService streamingService) {
            if (!_supportedStreamingServicesByName.ContainsKey(streamingService.Name)) {
                return;
            }

            _supportedStreamingServicesByName.Remove(streamingService.Name);
        }

        public bool HasEnabledStreamingServices() {
            return _enabledStreamingServicesById.Count() > 0;
        }

        public void EnableStreamingService(string streamingServiceName) {
            // When the name is absent, TryGetValue leaves streamingService null, and the check
            // below relies on that.
            _supportedStreamingServicesByName.TryGetValue(streamingServiceName, out var streamingService);

            if (streamingService == null) {
                return;
            }

            // Entries are keyed by Id, so of two supported services sharing an Id only the first
            // one enabled is kept.
            if (_enabledStreamingServicesById.ContainsKey(streamingService.Id)) {
                return;
            }

            _enabledStreamingServicesById.Add(streamingService.Id, streamingService);
        }

        public void DisableStreamingService(string streamingServiceName) {
            _supportedStreamingServicesByName.TryGetValue(streamingServiceName, out var streamingService);

            if (streamingService == null) {
                return;
            }

            if (!_enabledStreamingServicesById.ContainsKey(streamingService.Id)) {
                return;
            }

            _enabledStreamingServicesById.Remove(streamingService.Id);
        }

        public void DisableAllStreamingServices() {
            if (_enabledStreamingServicesById.Count() == 0) {
                return;
            }

            _enabledStreamingServicesById.Clear();
        }

        /// <summary>
        /// Emits three bytes for each enabled service, and an empty array when none is enabled.
        /// </summary>
        public byte[] GetStreamingServicesConfiguration() {

            if (_enabledStreamingServicesById.Count() == 0) {
                return new byte[0];
            }

            var configList = new byte[_enabledStreamingServicesById.Count() * 3];
            var i = 0;
            var enabledStreamingServiceKeys = new List<int>(_enabledStreamingServicesById.Keys);

            // Sorting by Id makes the byte order independent of the order the dictionary
            // enumerates in.
            enabledStreamingServiceKeys.Sort();

            foreach (var key in enabledStreamingServiceKeys) {
                var streamingService = _enabledStreamingServicesById[key];
                // The short cast keeps only the low 16 bits of Id. For example, Id 0x0102 with
                // EightBit yields 0x01, 0x02, 0x00.
                var idBytes = BitConverter.GetBytes((short)streamingService.Id);

                // BitConverter uses host byte order, so on little-endian hosts the two bytes are
                // swapped to put the high byte first.
                if (BitConverter.IsLittleEndian) {
                    configList[i++] = idBytes[1];
                    configList[i++] = idBytes[0];
                } else {
                    configList[i++] = idBytes[0];
                    configList[i++] = idBytes[1];
                }

                configList[i++] = streamingService.DataSize.Index;
            }

            return configList;
        }
    }
}
