/*
 * Event data carrying the access token and profile type from a completed Clever login.
 */
using System;
namespace SyriDex.Models
{
    public class CleverLoginCompleteEventArgs : EventArgs
    {
        public string AccessToken { get; set; }

        public string ProfileType { get; set; }
    }
}
