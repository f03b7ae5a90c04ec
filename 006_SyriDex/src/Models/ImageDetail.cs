/*
 * Holds a regular and a large URL for the same image.
 */
namespace SyriDex.Models
{
    public class ImageDetail
    {
        public string RegulareUrl { get; set; }
        public string LargeUrl { get; set; }
    }
}
