/*
 * Shortens a like count for display by adding localized thousand and million suffixes. Counts
 * below 1,000 are printed whole. From 1,000 to 9,999 the count gets at most one decimal, and from
 * 10,000 up it is truncated to whole thousands or millions.
 */
using CommunityToolkit.WinUI;
using System.Globalization;

namespace SyriDex.Extensions
{
    public static class NumberExtensions
    {
        private const int THOUSAND = 1000;
        private const int TEN_THOUSAND = 10000;
        private const int MILLION = 1000000;

        public static string GetFormattedLikesCount(this int likeCount)
        {
            string formattedLikesCount;
            // Integer division truncates here. For example, 25,700 gives 25 plus the thousand
            // suffix, and 2,500,000 gives 2 plus the million suffix.
            if (likeCount >= TEN_THOUSAND)
            {
                if (likeCount >= MILLION)
                {
                    formattedLikesCount = string.Format(CultureInfo.CurrentCulture, "{0}{1}", likeCount / MILLION, "million_suffix".GetLocalized());
                }
                else
                {
                    formattedLikesCount = string.Format(CultureInfo.CurrentCulture, "{0}{1}", likeCount / THOUSAND, "thousand_suffix".GetLocalized());
                }
            }
            else if (likeCount >= THOUSAND)
            {
                // A remainder under 100 would show as ".0", so the whole thousands are printed
                // instead. For example, 1,050 gives 1 plus the suffix, while 1,300 gives "1.3".
                if (likeCount % THOUSAND < 100)
                {
                    formattedLikesCount = string.Format(CultureInfo.CurrentCulture, "{0}{1}", likeCount / THOUSAND, "thousand_suffix".GetLocalized());
                }
                else
                {
                    formattedLikesCount = string.Format(CultureInfo.CurrentCulture, "{0:F1}{1}", likeCount / (float)THOUSAND, "thousand_suffix".GetLocalized());
                }
            }
            else
            {
                // Counts below 1,000, including negative ones, are printed in full using the
                // current culture.
                formattedLikesCount = string.Format(CultureInfo.CurrentCulture, "{0}", likeCount); ;
            }

            return formattedLikesCount;
        }
    }
}
