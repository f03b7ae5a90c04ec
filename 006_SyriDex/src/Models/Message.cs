/*
 * Wraps a platform EduMessage for display. Each property reads through to the wrapped message, so
 * the date string is localized again on every read.
 */
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// A platform message as the profile page and message dialog show it.
    /// </summary>
    public class Message
    {
        public Message(EduMessage eduMessage)
        {
            EduMessage = eduMessage;
        }

        public EduMessage EduMessage { get; }

        public long Id => EduMessage.Id;

        public string Title => EduMessage.Title;

        public string Body => EduMessage.Body;

        public string Link => EduMessage.Link;

        public string DisplayDate => EduMessage.Date.GetLocalizedRelativeDateString();

        public bool IsViewed
        {
            // Setting IsViewed writes into the wrapped EduMessage, not into a copy.
            get => EduMessage.IsViewed;
            set => EduMessage.IsViewed = value;
        }
    }
}
