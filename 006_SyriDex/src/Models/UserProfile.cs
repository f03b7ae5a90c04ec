using System;
using Newtonsoft.Json;

namespace SyriDex.Models
{
    /// <summary>
    /// A profile being signed up, filled from the sign-up forms or from Google's user info.
    /// </summary>
    public class UserProfile
    {
        [JsonProperty("given_name")]
        public string GivenName { get; set; }

        [JsonProperty("family_name")]
        public string FamilyName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        public string UserName { get => Name; set => Name = value; }

        [JsonProperty("email")]
        public string EmailAddress { get; set; }

        public string ParentEmail { get; set; }

        public string Password { get; set; }

        public DateTimeOffset Birthdate { get; set; }

        public bool RegisterForNewsletter { get; set; }

        /// <summary>
        /// The Google id token of a Google sign-up.
        /// </summary>
        public string Token { get; set; }
    }
}
