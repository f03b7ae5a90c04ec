/*
 * Validates an email address in two regex passes, each with a timeout, and treats a timeout or an
 * invalid domain as not valid.
 */
using Sytavan.Edu.Helper;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SyriDex.Helpers
{
    /// <summary>
    /// manual https://docs.microsoft.com/en-us/dotnet/standard/base-types/regular-expression-language-quick-reference
    /// interactive test https://regexr.com/
    /// </summary>
    class RegexHelper
    {
        public static bool IsValidEmail(string email)
        {
            // Replaces the domain after '@' with its ASCII (Punycode) form, so international
            // domains can pass the final pattern. Groups[1] keeps the '@' in front.
            string DomainMapper(Match match)
            {
                // IdnMapping class with default property values.
                IdnMapping idn = new IdnMapping();

                // GetAscii throws ArgumentException for an invalid domain label, and the catch
                // below turns that into false.
                string domainName = idn.GetAscii(match.Groups[2].Value);

                return match.Groups[1].Value + domainName;
            }

            if (string.IsNullOrWhiteSpace(email))
                return false;

            try
            {
                email = Regex.Replace(email, @"(@)(.+)$", DomainMapper,
                                      RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }

            try
            {
                return Regex.IsMatch(email,
                    @"^[^@\s]+@[^@\s]+\.[^@\s]+$",
                    RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }
    }
}
