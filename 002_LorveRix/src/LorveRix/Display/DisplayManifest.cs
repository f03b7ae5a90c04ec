/*
 * Describes one display asset read from JSON, with flags and a firmware id, and turns its nested
 * paths and per-language names into the strings the UI uses: a localized name, an image path, a
 * Lottie path and a thumbnail path.
 */
using Newtonsoft.Json;

namespace LorveRix.Display
{
    public class DisplayManifest
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("fwid")]
        public int FirmwareId { get; set; }

        [JsonProperty("canvas")]
        public bool Canvas { get; set; }

        [JsonProperty("freeDrive")]
        public bool FreeDrive { get; set; }

        [JsonProperty("findMyRobot")]
        public bool FindMyRobot { get; set; }

        [JsonProperty("name")]
        public DisplayManifestName DisplayName { get; set; }

        [JsonProperty("paths")]
        public DisplayPaths Paths { get; set; }

        public string Name
        {
            get
            {
                return DisplayName.Name;
            }
        }

        /// <summary>
        /// Unlike the other fields here, this has no JsonProperty name.
        /// </summary>
        public bool IsAnimation { get; set; }

        public string ImagePath
        {
            get
            {
                // Prefers the PNG path derived from the SVG path. When no SVG is given, SourcePng
                // is null and the thumbnail is used instead: with svg null and thumbnail "t.png",
                // the result is "t.png".
                if (string.IsNullOrEmpty(Paths.SourcePng))
                {
                    return Paths.ThumbnailPng;
                }
                else
                {
                    return Paths.SourcePng;
                }
            }
        }

        public string LottiePath
        {
            get
            {
                return Paths.Lottie;
            }
        }

        public string ThumbnailPath
        {
            get
            {
                return Paths.ThumbnailPng;
            }
        }
    }
}
