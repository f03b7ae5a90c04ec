/*
 * Feeds a message dialog with localized button captions and with the title and body of one
 * message. SetMessage stores the message, then copies its fields into the bound properties on the
 * dispatcher queue captured when the instance was created.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using static CommunityToolkit.WinUI.StringExtensions;
using static CommunityToolkit.WinUI.DispatcherQueueExtensions;
using Microsoft.UI.Dispatching;
using SyriDex.Models;

namespace SyriDex.ViewModels
{
    public class MessageDetailDialogViewModel : ObservableObject
    {
        private Message _message;

        string _okButton;
        string _learnMoreButton;
        string _messageTitle;
        string _messageDescription;

        public string OkButton
        {
            get => _okButton;
            set { SetProperty(ref _okButton, value); }
        }

        public string LearnMoreButton
        {
            get => _learnMoreButton;
            set { SetProperty(ref _learnMoreButton, value); }
        }

        public string MessageTitle
        {
            get => _messageTitle;
            set { SetProperty(ref _messageTitle, value); }
        }

        public string MessageDescription
        {
            get => _messageDescription;
            set { SetProperty(ref _messageDescription, value); }
        }
        /// <summary>
        /// Captured on the constructing thread, where it is null if that thread has no dispatcher
        /// queue; SetMessage depends on it being set.
        /// </summary>
        DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        public MessageDetailDialogViewModel()
        {
            OkButton = "got_it".GetLocalized(SyriDex.Constants.ResourceFileName);
            LearnMoreButton = "learn_more".GetLocalized(SyriDex.Constants.ResourceFileName);
        }

        public void SetMessage(Message message)
        {
            _message = message;
            // The queued task is not awaited, so the properties update after SetMessage returns.
            // The lambda reads _message only when it runs, so two quick calls both show the later
            // message.
            _dispatcherQueue.EnqueueAsync(() =>
            {
                MessageTitle = _message.Title;
                MessageDescription = _message.Body;
            });
        }
    }
}
