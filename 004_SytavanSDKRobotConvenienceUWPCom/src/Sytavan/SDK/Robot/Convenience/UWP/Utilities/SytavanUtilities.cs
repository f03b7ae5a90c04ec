/*
 * Byte-level helpers. They split a byte into nibbles and join them back, take a zero-terminated
 * run out of a byte list, decode bytes and format them as hex, and encode text as ISO-8859-1 with
 * a trailing zero byte. ByteToNibbles and NibblesToByte both use low-nibble-first order, so each
 * undoes the other for two-element arrays. That order is the opposite of
 * PrivateUtilities.ToNibbles.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Sytavan.SDK.Robot.Convenience.UWP.Utilities
{
    static class SytavanUtilities
    {
        /// <summary>
        /// Both operands widen to long, but dataLen - 1 is computed in uint first. With dataLen 0
        /// it wraps to 4294967295 in an unchecked context, so no index counts as exceeding.
        /// </summary>
        public static bool IsCurrentIndexExceedingDatLength(int currentIndex, uint dataLen)
        {
            return currentIndex > dataLen - 1;
        }

        public static byte[] ByteToNibbles(byte value)
        {
            var bytes = new byte[2];

            for (var i = 0; i < bytes.Length; i++)
            {
                // The low four bits come first, so 0xAB gives [0x0B, 0x0A]. Subtracting the nibble
                // before dividing by 16 makes the division exact.
                var nibble = (byte)(value & 0x0f);
                bytes[i] = nibble;
                value = (byte)((value - nibble) / 16);
            }

            return bytes;
        }

        public static byte NibblesToByte(byte[] nibbles)
        {
            byte value = 0;

            if (nibbles.Length == 0)
            {
                return value;
            }

            // The loop walks from the last element, so the last nibble becomes most significant:
            // [0x0B, 0x0A] gives 0xAB. The byte cast wraps each step for longer arrays.
            for (var i = nibbles.Length - 1; i >= 0; i--)
            {
                value = (byte)((value * 16) + nibbles[i]);
            }

            return value;
        }

        /// <summary>
        /// Copies bytes from dataIndex up to the first zero byte, skipping zeros before any
        /// content: [0, 0, 65, 66, 0, 67] read from index 0 gives [65, 66].
        /// </summary>
        public static List<byte> GetStringBytes(List<byte> data, int dataIndex)
        {
            var returnBytes = new List<byte>();
            if (data.Count == 0)
            {
                return returnBytes;
            }

            var nullByte = System.Text.Encoding.ASCII.GetBytes("\0")[0];

            for (var i = dataIndex; i < data.Count; i++)
            {
                var readByte = data[i];
                if (readByte == nullByte)
                {
                    if (returnBytes.Count == 0)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                returnBytes.Add(readByte);
            }

            return returnBytes;
        }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the bytes are decoded as UTF-8 and
        /// every U+0000 that came from a zero byte is removed.
        /// </summary>
        public static string GetStringFromBytes(List<byte> bytes)
        {
            var returnString = "";
            if (bytes == null || bytes.Count == 0)
            {
                return returnString;
            }
            returnString = System.Text.Encoding.UTF8.GetString(bytes.ToArray());
            returnString = returnString.Replace("\0", string.Empty);

            return returnString;
        }

        /// <summary>
        /// BitConverter's dashes are dropped, so { 0x0A, 0xFF } gives "0AFF".
        /// </summary>
        public static string ToHexString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        /// <summary>
        /// Builds a string whose characters all lie within 0..255, encodes it as ISO-8859-1 and
        /// appends one zero byte.
        /// </summary>
        public static byte[] ToIso88591ByteArray(string text)
        {
            var buffer = new System.Text.StringBuilder(text.Length);

            for (var i = 0; i < text.Length; i++)
            {
                var unicode = char.ConvertToUtf32(text, i);

                // Printable ASCII, the 0xA0..0xFF Latin-1 range, line feed, carriage return, tab
                // and U+0000 pass through unchanged.
                if (unicode >= 0x20 && unicode <= 0x7E ||
                    unicode >= 0xA0 && unicode <= 0xFF ||
                    unicode == 0x0A || unicode == 0x0D || unicode == 0x00 || unicode == 0x09)
                {
                    buffer.Append(char.ConvertFromUtf32(unicode));
                }
                else if (unicode >= 0x0400 && unicode <= 0x045F)
                {
                    // Cyrillic U+0400..U+045F becomes two characters: 0x80, then the code point
                    // minus 0x360, which falls in 0xA0..0xFF. For example, U+0410 gives 0x80
                    // followed by 0xB0.
                    var second = unicode - 0x0360;
                    buffer.AppendFormat("{0}{1}", (char)0x80, (char)second);
                }
                else
                {
                    // Any other character, including one outside the basic plane, becomes the
                    // single character 0x90.
                    buffer.Append((char)0x90);
                }

                // ConvertToUtf32 has already read both halves of the pair, so the low surrogate is
                // skipped here. A lone surrogate makes ConvertToUtf32 throw.
                if (char.IsSurrogatePair(text, i))
                {
                    i++;
                }
            }

            // The collection initializer appends the 0 after the encoded bytes, so "A" yields
            // [0x41, 0x00].
            var list = new List<byte>(System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(buffer.ToString())) { 0 };

            return list.ToArray();
        }
    }
}
