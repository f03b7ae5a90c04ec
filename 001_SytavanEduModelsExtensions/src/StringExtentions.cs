/*
 * Adds a string check that passes only non-empty, all-ASCII-digit values.
 */
using System.Linq;

namespace Sytavan.Edu.Models.Extensions
{
    public static class StringExtentions
    {
        public static  bool IsUploadedCwistId(this string? cwistId)
        {
            // Null or empty gives false; "042" gives true, "4a" false.
            return !string.IsNullOrEmpty(cwistId) && cwistId.All(c => c >= '0' && c <= '9');
        }
    }
}
