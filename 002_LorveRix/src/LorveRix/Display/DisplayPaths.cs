/*
 * Maps the JSON paths of one display asset and derives a PNG path from the SVG path.
 */
using Newtonsoft.Json;

namespace LorveRix.Display
{
    public class DisplayPaths
    {
        [JsonProperty("thumbnail_png")]
        public string ThumbnailPng { get; set; }

        [JsonProperty("optimized_png")]
        public string OptimizedPng { get; set; }

        [JsonProperty("svg")]
        public string SourceSvg { get; set; }

        [JsonProperty("lottie")]
        public string Lottie { get; set; }

        public string SourcePng
        {
            get
            {
                // Replaces every "svg" in the string, so "svg/a.svg" becomes "png/a.png". A null
                // SVG path gives null.
                return SourceSvg?.Replace("svg", "png");
            }
        }
    }
}
