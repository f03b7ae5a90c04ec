/*
 * Checks that IsUploadedCwistId accepts only non-empty strings of ASCII digits, rejecting null,
 * empty text, letters and non-ASCII digits.
 */
using Sytavan.Edu.Models.Extensions;

namespace Sytavan.Edu.Models.Tests
{
    public class StringExtentionsTests
    {
        [Theory]
        [InlineData("12345", true)]
        [InlineData(null, false)]
        [InlineData("", false)]
        [InlineData("12a45", false)]
        [InlineData("abc", false)]
        [InlineData("\u0661\u0662\u0663", false)]
        public void OnlyAsciiDigitsAreAnUploadedCwistId(string? id, bool expected)
        {
            Assert.Equal(expected, id.IsUploadedCwistId());
        }
    }
}
