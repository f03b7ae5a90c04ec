namespace Sytavan.Edu.Helper
{
    public static class FileNameExtensions
    {
        private static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png", "image/png" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" },
            { ".svg", "image/svg+xml" },
            { ".mp4", "video/mp4" },
            { ".mov", "video/quicktime" },
            { ".wmv", "video/x-ms-wmv" },
            { ".avi", "video/x-msvideo" },
        };

        /// <summary>The MIME type of a file name's extension, or null when it is not a known media type.</summary>
        public static string? ContentType(this string fileName)
        {
            return ContentTypes.TryGetValue(Path.GetExtension(fileName), out var contentType) ? contentType : null;
        }
    }
}
