/*
 * Holds one manifest name per language and returns the one for the app's language code, falling
 * back to English.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using LorveRix.Extensions;

namespace LorveRix.Display
{
    public class DisplayManifestName
    {
        /// <summary>
        /// Property names double as JSON keys, and only esMx needs an attribute because its key
        /// contains a hyphen.
        /// </summary>
        public string ar { get; set; }
        public string de { get; set; }
        public string en { get; set; }
        public string es { get; set; }
        [JsonProperty("es-Mx")]
        public string esMx { get; set; }
        public string fi { get; set; }
        public string fr { get; set; }
        public string it { get; set; }
        public string iw { get; set; }
        public string ja { get; set; }
        public string ko { get; set; }
        public string nb { get; set; }
        public string nl { get; set; }
        public string sv { get; set; }
        public string zhs { get; set; }
        public string zht { get; set; }

        public string Name
        {
            get
            {
                // The code is the "language_code" resource value, read once into a static field of
                // CultureInfoExtensions, so the current UI culture passed in is not used to choose
                // the language.
                var languageCode = CultureInfo.CurrentUICulture.DisplayCategoryLocal();
                // These are ordinal, case-sensitive matches: "es-Mx" matches but "es-mx" does not.
                // Any unmatched code, such as "en" or "pt", reaches the English fallback.
                if (languageCode.Equals("ar")) return ar;
                if (languageCode.Equals("de")) return de;
                if (languageCode.Equals("es")) return es;
                if (languageCode.Equals("es-Mx")) return esMx;
                if (languageCode.Equals("fi")) return fi;
                if (languageCode.Equals("fr")) return fr;
                if (languageCode.Equals("it")) return it;
                if (languageCode.Equals("iw")) return iw;
                if (languageCode.Equals("ja")) return ja;
                if (languageCode.Equals("ko")) return ko;
                if (languageCode.Equals("nb")) return nb;
                if (languageCode.Equals("nl")) return nl;
                if (languageCode.Equals("sv")) return sv;
                if (languageCode.Equals("zhs")) return zhs;
                if (languageCode.Equals("zht")) return zht;

                // This returns null when the manifest has no English entry.
                return en;
            }
        }
    }
}
