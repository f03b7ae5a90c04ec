namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Used to marshal C-style values into C#-style objects.
    /// </summary>
    internal static class MarshalHelper
    {
        /// <summary>
        /// Converts a marshalled byte array to a .NET array.
        /// </summary>
        /// <param name="source">The pointer to the start of the byte sequence.</param>
        /// <param name="length">The length of the byte sequence.</param>
        /// <returns>The .NET byte array.</returns>
        public static byte[] MarshalBytes(IntPtr source, int length)
        {
            // Length is a byte count, and a negative length makes the array allocation throw.
            var value = new byte[length];
            Marshal.Copy(source, value, startIndex: 0, length: length);
            return value;
        }

        /// <summary>
        /// Converts a marshalled sequence of UTF8 characters to a .NET string.
        /// </summary>
        /// <param name="source">The pointer to the first character.</param>
        /// <param name="length">The number of characters to use.</param>
        /// <returns>The .NET string.</returns>
        public static string MarshalUTF8String(IntPtr source, int length)
        {
            // Length counts bytes, not characters, so a multibyte UTF-8 sequence cut at the end
            // decodes to a replacement character.
            return Encoding.UTF8.GetString(MarshalBytes(source, length));
        }
    }
}
