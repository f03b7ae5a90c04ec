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

        private static readonly Dictionary<string, string> TypeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", "Plain Text" },
            { ".csv", "Comma Separated Values" },
            { ".json", "JSON" },
            { ".lab", "Program" },
        };

        /// <summary>The name a save dialog shows for an extension such as ".csv", or null for an unknown one.</summary>
        public static string? FileExtensionToTypeName(this string extension)
        {
            return TypeNames.TryGetValue(extension, out var typeName) ? typeName : null;
        }

        /// <summary>The MIME type of a file name's extension, or null when it is not a known media type.</summary>
        public static string? ContentType(this string fileName)
        {
            return ContentTypes.TryGetValue(Path.GetExtension(fileName), out var contentType) ? contentType : null;
        }
    }
}
