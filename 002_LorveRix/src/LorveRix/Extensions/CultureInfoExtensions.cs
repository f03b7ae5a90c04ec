using CommunityToolkit.WinUI;
using System;
using System.Linq;

namespace LorveRix.Extensions
{
    public static class CultureInfoExtensions
    {
        /// <summary>
        /// Read once when the type initializes, so a later UI language change is not picked up.
        /// </summary>
        private static readonly string _languageCode = "language_code".GetLocalized("Resources");//from all resources files

        /// <summary>
        /// Gets the full CANVAS language code for the current CultureInfo.
        /// Regional variants that Canvas distinguishes are mapped to its codes;
        /// any other culture falls back to its two-letter language prefix.
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public static string GetCanvasLocalString(this System.Globalization.CultureInfo cultureInfo)
        {
            // Lower-cased so the labels match any casing; the returned codes keep manifest casing
            // such as "es-Mx".
            var name = cultureInfo.Name.ToLowerInvariant();

            // Exceptional overrides
            switch (name)
            {
                case "es-es": //Spanish Spain fallback to "es"
                    return "es";
                case "es-mx":
                    return "es-Mx";
                case "zh-hk":
                case "zh-mo":
                case "zh-tw":
                    return "zht";
                case "zh-cn":
                case "zh-sg":
                    return "zhs";
                case "nn-no":
                    return "nb";
                case "he-il":
                    return "iw";
            }

            // Any other culture keeps its two-letter prefix, e.g. "fr-CA" becomes "fr".
            return name.Substring(0, 2);
        }

        /// <summary>
        /// The culture argument is ignored; a missing or empty resource value yields "en".
        /// </summary>
        public static string PlatformLocal(this System.Globalization.CultureInfo _)
        {
            if (!string.IsNullOrEmpty(_languageCode))
                return _languageCode;

            return "en";
        }


        /// <summary>
        /// Gets the language code from the "Resources" value,
        /// used to pick the localized names of the display categories.
        /// </summary>
        /// <param name="_"></param>
        /// <returns>The language code of the localized resources.</returns>
        public static string DisplayCategoryLocal(this System.Globalization.CultureInfo _)
        {
            // Unlike PlatformLocal there is no "en" fallback; the raw resource value is returned.
            return _languageCode;
        }

    }
}
