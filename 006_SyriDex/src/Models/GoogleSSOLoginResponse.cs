/*
 * Result of a Google sign-in: a success flag plus a platform error and the returned profile.
 */
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class GoogleSSOLoginResponse
    {
        public bool IsSuccessful { get; set; }

        public IPlatformError PlatformError { get; set; }

        public UserProfile GoogleProfile { get; set; }
    }
}
