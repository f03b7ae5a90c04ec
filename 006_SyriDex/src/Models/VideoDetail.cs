/*
 * Holds a video's preview URL and YouTube id as plain settable properties.
 */
namespace SyriDex.Models
{
    public class VideoDetail
    {
        public string PreviewUrl { get; set; }
        public string YouTubeId { get; set; }
    }
}
