/*
 * Turns a culture's name into a short language code, with fixed codes for certain Spanish,
 * Chinese, Norwegian and Hebrew names and the first two letters for any other.
 */
using System;
using System.Globalization;

namespace SyriDex.Extensions
{
    public static class CultureInfoExtentions
    {
        public static string GetCanvasLocalString(this CultureInfo cultureInfo)
        {
            // Lowercasing lets names such as "zh-TW" match the lowercase case labels.
            var canvasLang = cultureInfo.Name.ToLowerInvariant();
            switch (canvasLang)
            {
                case "es-mx":
                    return "es-Mx";
                case "es-es":
                    return "es";
                case "zh-tw":
                case "zh-hk":
                case "zh-mo":
                    return "zht";
                case "zh-cn":
                case "zh-sg":
                    return "zhs";
                case "nn-no":
                    return "nb";
                case "he-il":
                    return "iw";
                default:
                    // For example, "fr-CA" becomes "fr-ca" and returns "fr".
                    return canvasLang.Substring(0, 2);
            }
        }
    }
}
