/*
 * Reads one category of display assets from JSON and gives its name in the current language. The
 * "animations" category takes its name from the app's resources instead of the manifest text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using LorveRix.Extensions;
using CommunityToolkit.WinUI;

namespace LorveRix.Display
{
    public class DisplayCategoryManifest
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("icon_png")]
        public string IconPath { get; set; }

        [JsonProperty("name")]
        public DisplayManifestName DisplayName { get; set; }

        [JsonProperty("all")]
        public string[] AssetIds { get; set; }

        public List<DisplayManifest> Manifests { get; set; }

        public string Name
        {
            get
            {
                // This is an exact, case-sensitive match on the id, and every other category reads
                // its name from DisplayName.
                if (Id == "animations")
                {
                    return "drive_animation".GetLocalized("Resources");
                }
                return DisplayName.Name;
            }
        }
    }
}
