/*
 * Reports whether a value, once converted to invariant-culture text, parses as a double under
 * NumberStyles.Any. A null value gives false.
 */
using System;
using System.Globalization;
using System.Linq;

namespace SyriDex.Extensions
{
    public static class ObjectExtensions
    {
        public static bool IsNumeric(this object expression)
        {
            if (expression == null)
                return false;

            double number;
            return Double.TryParse(Convert.ToString(expression, CultureInfo.InvariantCulture),
                System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out number);
        }
    }
}
