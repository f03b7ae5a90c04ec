using Microsoft.UI.Xaml.Controls;

namespace SyriDex.Models
{
    /// <summary>
    /// What the sign-up pages pass on: the landing root frame, the kind of account and the
    /// profile entered so far.
    /// </summary>
    public class SignUpNaviagtionObject
    {
        public Frame frame { get; set; }
        public SignUpUserType userType { get; set; }
        public UserProfile Profile { get; set; }
    }
}
