/*
 * Defines a fixed set of three sample widths, each pairing a small index with its byte count:
 * index 0 is one byte, 1 is two and 2 is four. The static constructor runs after the three
 * instances exist and registers each one under its index. ValueOf uses that map to turn an index
 * back into the shared instance.
 */
using System;
using System.Collections.Generic;

namespace ElbeVia.Controls {
    public class StreamingDataSizes {
        private static Dictionary<byte, StreamingDataSizes> _valueById = new Dictionary<byte, StreamingDataSizes>();

        public static StreamingDataSizes EightBit = new StreamingDataSizes(0, 1);
        public static StreamingDataSizes SixteenBit = new StreamingDataSizes(1, 2);
        public static StreamingDataSizes ThirtyTwoBit = new StreamingDataSizes(2, 4);

        private byte _id;
        private byte _numberOfBytes;

        public byte Index { get { return _id; } }
        public byte NumberOfBytes { get { return _numberOfBytes; } }

        /// <summary>
        /// Fills the lookup ValueOf reads, once the three sizes exist.
        /// </summary>
        static StreamingDataSizes() {
            _valueById.Add(EightBit._id, EightBit);
            _valueById.Add(SixteenBit._id, SixteenBit);
            _valueById.Add(ThirtyTwoBit._id, ThirtyTwoBit);
        }

        private StreamingDataSizes(byte id, byte numberOfBytes) {
            _id = id;
            _numberOfBytes = numberOfBytes;
        }

        /// <summary>
        /// Only indexes 0, 1 and 2 are registered, so any other byte makes the dictionary indexer
        /// throw KeyNotFoundException.
        /// </summary>
        public static StreamingDataSizes ValueOf(byte index) {
            return _valueById[index];
        }
    }
}
