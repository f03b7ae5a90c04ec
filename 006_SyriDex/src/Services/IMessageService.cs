/*
 * Declares loading, syncing and marking platform messages as viewed, and registering a recipient
 * for PlatformNotificationMessage, which is sent when a new message arrives.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using SyriDex.Models;

namespace SyriDex.Services;

public interface IMessageService
{
    Task<List<Message>> GetMessagesAsync(bool refresh);
    Task SyncMessagesAsync(List<Message> messages);
    Task MarkViewedAsync(Message message);
    Task<Message> CheckForNewMessageAsync();
    void RegisterForNewMessage(object recipient, MessageHandler<object, PlatformNotificationMessage> handler);
    void UnRegisterForNewMessage(object recipient);
}
