/*
 * Maps a one-letter answer code to an AnswerType: "M" gives QUIZ, "T" gives TEXT and "P" gives
 * MEDIA, while null, empty or any other string falls back to CHECKBOX.
 */
using SyriDex.Models;

namespace SyriDex.Extensions
{
    public static class AnswerTypeExtentions
    {
        public static AnswerType ToAnswerType(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return AnswerType.CHECKBOX;
            }
            switch (value)
            {
                case "M":
                    return AnswerType.QUIZ;
                case "T":
                    return AnswerType.TEXT;
                case "P":
                    return AnswerType.MEDIA;
                default:
                    return AnswerType.CHECKBOX;
            }
        }
    }
}
