/*
 * Extension and static helpers that turn raw bytes into numbers and scale them. They split a byte
 * into high and low nibbles, assemble signed-byte arrays into int or long, apply a space-separated
 * multiply and divide modifier, and map a raw value from a full unsigned range onto a target
 * range. The argument's type picks the Normalize overload and so the assumed input range: short
 * assumes 0..255, int 0..65535 and long 0..4294967295.
 */
using System;
using System.Globalization;
using System.Linq;

namespace ElbeVia.Helpers
{
    public static class PrivateUtilities
    {
        public static short uint8MinValue = 0;
        public static short uint8MaxValue = 255;

        public static int uint16MinValue = 0;
        public static int uint16MaxValue = 65535;

        public static long uint32MinValue = 0;
        public static long uint32MaxValue = 4294967295;

        public static string ToHexString(this byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        public static byte[] ToNibbles(this byte data)
        {
            return new byte[] { (byte)((data & 0xF0) >> 4), (byte)(data & 0x0F) };
        }

        public static byte ToByte(this short value)
        {
            return (byte)(value & 0xff);
        }

        /// <summary>
        /// One byte gives its unsigned value 0..255. Two bytes are read by BitConverter in host
        /// byte order, and any other length throws.
        /// </summary>
        public static short ToShort(this byte[] array)
        {
            switch (array.Length)
            {
                case 1:
                    return (byte)(array[0] & 0xff);
                case 2:
                    return BitConverter.ToInt16(array, 0);
                default:
                    throw new Exception("To short called with array.Length bytes");
            }
        }

        public static int ToInt(this sbyte[] array)
        {
            sbyte[] bytes;

            if (BitConverter.IsLittleEndian)
            {
                // On a little-endian host the reversal makes the array read as big-endian: [0x01,
                // 0x02] gives 0x02 + (0x01 << 8) = 258.
                bytes = array.Reverse().ToArray();
            }
            else
            {
                bytes = array;
            }

            int result = 0;

            for (int i = 0; i < bytes.Length; i++)
            {
                // Masking with 0xff turns each signed byte into 0..255 before the shift, so -1
                // adds 255 instead of sign-extending.
                result += (bytes[i] & 0xff) << 8 * i;
            }

            return result;
        }

        public static long ToLong(this sbyte[] array)
        {
            sbyte[] bytes;

            if (BitConverter.IsLittleEndian)
            {
                bytes = array.Reverse().ToArray();
            }
            else
            {
                bytes = array;
            }

            long result = 0;

            for (int i = 0; i < bytes.Length; i++)
            {
                result += (bytes[i] & 0xffL) << 8 * i;
            }

            return result;
        }

        /// <summary>
        /// Skips the first space-separated token, then applies each '*' or '/' and the number after
        /// it, in order, and ignores other tokens. Modifier "x * 2 / 4" with data 10 gives 10 * 2 /
        /// 4 = 5.
        /// </summary>
        public static float ApplyModifier(string modifier, float data)
        {
            float ret = data;
            var parts = modifier.Split(" ");
            var index = 1;

            while (index < parts.Length)
            {
                var part = parts[index];
                if (part.Equals("*"))
                {
                    index++;
                    // The numbers are parsed with invariant culture, so '.' is the decimal point
                    // whatever the host's locale.
                    ret *= float.Parse(parts[index], CultureInfo.InvariantCulture.NumberFormat);
                    index++;
                }
                else if (part.Equals("/"))
                {
                    index++;
                    ret /= float.Parse(parts[index], CultureInfo.InvariantCulture.NumberFormat);
                    index++;
                }
                else
                {
                    index++;
                }
            }

            return ret;
        }

        /// <summary>
        /// The short is taken as an unsigned byte in 0..255, so 0 maps to outMinimum and 255 to
        /// outMaximum.
        /// </summary>
        public static float Normalize(short value, double outMinimum, double outMaximum)
        {
            return (float)Normalize(value, uint8MinValue, uint8MaxValue, outMinimum, outMaximum);
        }

        public static float Normalize(int value, double outMinimum, double outMaximum)
        {
            return (float)Normalize(value, uint16MinValue, uint16MaxValue, outMinimum, outMaximum);
        }

        public static float Normalize(long value, double outMinimum, double outMaximum)
        {
            return (float)Normalize(value, uint32MinValue, uint32MaxValue, outMinimum, outMaximum);
        }

        /// <summary>
        /// A linear map: the value's fraction of the input span is scaled to the output span and
        /// shifted by outMinimum, with no clamping. Short 51 onto 0..100 gives 51 / 255 * 100 = 20.
        /// </summary>
        private static double Normalize(long value, long inMinimum, long inMaximum, double outMinimum, double outMaximum)
        {
            return (float)((value - inMinimum) / (double)(inMaximum - inMinimum) * (outMaximum - outMinimum) + outMinimum);
        }
    }
}
