namespace Sytavan.Edu.Models.Extensions
{
    public static class TextExtensions
    {
        /// <summary>The text cut to maxLength characters, the last of them an ellipsis.</summary>
        public static string LimitWithEllipsis(this string text, int maxLength)
        {
            if (text.Length <= maxLength)
            {
                return text;
            }

            return text.Substring(0, maxLength - 1) + "…";
        }
    }
}
