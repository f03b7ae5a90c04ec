using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SyriDex.Models
{
    /// <summary>
    /// Sent through the messenger when the platform has a new message for the user.
    /// </summary>
    public class PlatformNotificationMessage : ValueChangedMessage<Message>
    {
        public PlatformNotificationMessage(Message message) : base(message)
        {
        }
    }
}
