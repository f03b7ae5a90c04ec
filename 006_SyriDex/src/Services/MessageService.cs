/*
 * Gives the app its messages, read either from the API or from the local cache. It also keeps both
 * stores in step when messages are synced or marked viewed. New messages are polled at most once
 * per instance and broadcast through WeakReferenceMessenger as PlatformNotificationMessage to
 * recipients registered with RegisterForNewMessage.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.WinUI.Connectivity;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;

namespace SyriDex.Services;

public class MessageService : IMessageService
{
    /// <summary>
    /// Cleared before the first API check, so later calls on this instance skip the API even if
    /// that check failed or found nothing.
    /// </summary>
    private bool _shouldCheckForNewMessages = true;

    #region IMessageService

    public async Task<List<Message>> GetMessagesAsync(bool refresh)
    {
        List<EduMessage> messages;

        // With refresh true the API result is returned without being written to the local cache.
        if (refresh)
        {
            messages = await SytavanEduApiService.Instance.Messages.GetMessagesAsync();
        }
        else
        {
            messages = await SytavanEduRepository.Instance.Messages.GetMessagesAsync();
        }

        return messages.Select(m => new Message(m)).ToList();
    }

    public async Task SyncMessagesAsync(List<Message> messages)
    {
        await SytavanEduRepository.Instance.Messages.SyncMessagesAsync(messages.Select(m => m.EduMessage).ToList());
    }

    public async Task MarkViewedAsync(Message message)
    {
        // The local copy is marked and stored before the API call, so it stays viewed locally if
        // the API call fails.
        message.IsViewed = true;
        await SytavanEduRepository.Instance.Messages.UpsertAsync(message.EduMessage);
        await SytavanEduApiService.Instance.Messages.MarkViewedAsync(message.Id);
    }

    public async Task<Message> CheckForNewMessageAsync()
    {
        if (_shouldCheckForNewMessages && NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            _shouldCheckForNewMessages = false;
            var messages = await SytavanEduApiService.Instance.Messages.CheckForNewMessageAsync();
            // Only the first returned message is considered.
            EduMessage? eduMessage = messages.FirstOrDefault();
            if (eduMessage != null)
            {
                EduMessage? localMessage = await SytavanEduRepository.Instance.Messages.GetMessageAsync(eduMessage.Id);
                // The message is cached and announced when it has no local copy or its local copy
                // is not yet viewed.
                if (localMessage == null || !localMessage.IsViewed)
                {
                    // cache new message
                    await SytavanEduRepository.Instance.Messages.UpsertAsync(eduMessage);
                    // fire notification
                    WeakReferenceMessenger.Default.Send(new PlatformNotificationMessage(new Message(eduMessage)));

                }
            }
        }
        // The result is always null; a new message reaches callers only through the messenger.
        return null;
    }

    public void RegisterForNewMessage(object recipient, MessageHandler<object, PlatformNotificationMessage> handler)
    {
        WeakReferenceMessenger.Default.Register(recipient, handler);
    }

    public void UnRegisterForNewMessage(object recipient)
    {
        // UnregisterAll drops every message registration of the recipient on the default
        // messenger, not just this notification type.
        WeakReferenceMessenger.Default.UnregisterAll(recipient);
    }

    #endregion
}
