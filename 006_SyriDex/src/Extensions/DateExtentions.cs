/*
 * Turns DateTimeOffset values into localized display text. A relative phrase such as minutes,
 * hours or days ago is used for the last 30 days. Older dates get a day and abbreviated month in
 * the current year, or a short date otherwise. Both public formatters first reject unset or
 * pre-1900 dates and return an empty string for them.
 */
using Windows.Globalization.DateTimeFormatting;
using CommunityToolkit.WinUI;

namespace SyriDex.Extensions
{
    public static class DateExtentions
    {
        /// <summary>
        /// Treats default, MinValue and any year before 1900 as "no date". This keeps placeholder
        /// values from being shown as real dates.
        /// </summary>
        private static bool IsValidForFormatting(System.DateTimeOffset dateTimeOffset)
        {
            if (dateTimeOffset == default || dateTimeOffset == System.DateTimeOffset.MinValue)
            {
                return false;
            }
            if (dateTimeOffset.Year < 1900)
            {
                return false;
            }
            return true;
        }

        public static string GetLocalizedRelativeDateString(this System.DateTimeOffset dateTimeOffset)
        {
            if (!IsValidForFormatting(dateTimeOffset))
            {
                return "";
            }

            // The unit sizes are in milliseconds. A "month" is a fixed 30 days, so the switch to a
            // calendar date happens after 30 days, whatever the actual month lengths are.
            System.DateTimeOffset local = System.DateTimeOffset.Now;
            long minute = 60 * 1000;
            long hour = minute * 60;
            long day = hour * 24;
            long month = day * 30;

            // A positive diff means the date is in the past. For example, a date 90 minutes ago
            // gives 5,400,000.
            double diff = local.ToUnixTimeMilliseconds() - dateTimeOffset.ToUnixTimeMilliseconds();

            // Dates in the future, and anything up to and including one minute old, show as "just
            // now" rather than a zero or negative count.
            if (After(dateTimeOffset, local) || diff <= minute)
            {
                return "just_now".GetLocalized();
            }
            if (diff < hour)
            {
                // The count is rounded half away from zero. For example, a diff of 59.5 minutes is
                // below one hour but rounds to 60, and 90 minutes in the hours branch gives 1.5,
                // which rounds to 2.
                return string.Format("relative_minutes".GetLocalized(), System.Math.Round(diff / minute, System.MidpointRounding.AwayFromZero));
            }
            else if (diff < day)
            {
                return string.Format("relative_hours".GetLocalized(), System.Math.Round(diff / hour, System.MidpointRounding.AwayFromZero));
            }
            else if (diff < month)
            {
                return string.Format("relative_days".GetLocalized(), System.Math.Round(diff / day, System.MidpointRounding.AwayFromZero));
            }

            string result;
            // Calendar years are compared in local time, so the year can be left out only when
            // both dates fall in the viewer's current year.
            if (local.LocalDateTime.Year == dateTimeOffset.LocalDateTime.Year)
            {
                try
                {
                    result = new DateTimeFormatter("day month.abbreviated").Format(dateTimeOffset);
                }
                catch
                {
                    // If the day and month pattern cannot be formatted, the full short date is
                    // used as the fallback.
                    result = dateTimeOffset.GetLocalizedShortDateString();
                }
                return result;
            }

            return dateTimeOffset.GetLocalizedShortDateString();
        }

        public static string GetLocalizedShortDateString(this System.DateTimeOffset dateTimeOffset)
        {
            if (!IsValidForFormatting(dateTimeOffset))
            {
                return "";
            }

            try
            {
                return new DateTimeFormatter("shortdate").Format(dateTimeOffset);
            }
            catch
            {
                // This is a second fallback, using .NET culture formatting of the local calendar
                // date. It ends in an empty string if that also throws.
                try
                {
                    return dateTimeOffset.LocalDateTime.Date.ToShortDateString();
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Compares absolute instants at millisecond precision, so differing offsets do not affect
        /// the result.
        /// </summary>
        public static bool After(this System.DateTimeOffset dateTime, System.DateTimeOffset when)
        {
            return dateTime.ToUnixTimeMilliseconds() > (when.ToUnixTimeMilliseconds());
        }
    }
}
