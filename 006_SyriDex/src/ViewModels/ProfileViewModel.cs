using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Connectivity;
using Microsoft.UI.Dispatching;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using LorveRix.Extensions;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using static CommunityToolkit.WinUI.StringExtensions;
using static CommunityToolkit.WinUI.DispatcherQueueExtensions;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels
{
    /// <summary>
    /// Profile page state: user details, sign-in labels and the in-app message list with its unread
    /// count.
    /// </summary>
    public class ProfileViewModel : ObservableObject
    {
        private IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));
        /// <summary>
        /// Taken on the constructing thread; every change to the bound collection below is
        /// marshalled through it.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        private ObservableCollection<Message> _messages = new ObservableCollection<Message>();
        public ObservableCollection<Message> Messages
        {
            get => _messages;
            private set => SetProperty(ref _messages, value);
        }

        bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        bool _showLoginUi;
        public bool ShowLoginUi
        {
            get { return _showLoginUi; }
            set { SetProperty(ref _showLoginUi, value); }
        }

        bool _isAuthenticated;
        public bool IsAuthenticated
        {
            get { return _isAuthenticated; }
            set { SetProperty(ref _isAuthenticated, value); }
        }

        string _displayName = "";
        public string DisplayName
        {
            get => _displayName;
            set { SetProperty(ref _displayName, value); }
        }

        string _email = "";
        public string Email
        {
            get => _email;
            set { SetProperty(ref _email, value); }
        }

        string _signInClassCode = "";
        public string SignInClassCode
        {
            get { return _signInClassCode; }
            set { SetProperty(ref _signInClassCode, value); }
        }

        string _signInAccount = "";
        public string SignInAccount
        {
            get { return _signInAccount; }
            set { SetProperty(ref _signInAccount, value); }
        }

        string _signinwithclever = "";
        public string SignInWithClever
        {
            get { return _signinwithclever; }
            set { SetProperty(ref _signinwithclever, value); }
        }

        string _signOut = "";
        public string SignOut
        {
            get { return _signOut; }
            set { SetProperty(ref _signOut, value); }
        }

        string _profileHello = "";
        public string ProfileHello
        {
            get { return _profileHello; }
            set { SetProperty(ref _profileHello, value); }
        }

        string _emailLabel = "";
        public string EmailLabel
        {
            get { return _emailLabel; }
            set { SetProperty(ref _emailLabel, value); }
        }

        string _profileImageUrl = DefaultProfileUrl;
        public string ProfileImageUrl
        {
            get { return _profileImageUrl; }
            set
            {
                SetProperty(ref _profileImageUrl, value);
            }
        }

        public static readonly string DefaultProfileUrl = "ms-appx:///Images/icon_user_profile_pic.svg";


        string _messageTitle = "";
        public string MessageTitle
        {
            get => _messageTitle;
            set
            {
                SetProperty(ref _messageTitle, value);
            }
        }

        int _unreadMessageCount;
        public int UnreadMessageCount
        {
            get => _unreadMessageCount;
            set
            {
                SetProperty(ref _unreadMessageCount, value);
            }
        }

        bool _showUnreadMessageCount;
        public bool ShowUnreadMessageCount
        {
            get => _showUnreadMessageCount;
            set
            {
                SetProperty(ref _showUnreadMessageCount, value);
            }
        }

        public ProfileViewModel()
        {
            SignInClassCode = "sign_in_with_class_code".GetLocalized(SyriDex.Constants.ResourceFileName);
            SignInAccount = "sign_in_with_an_account".GetLocalized(SyriDex.Constants.ResourceFileName);
            SignOut = "sign_out".GetLocalized(SyriDex.Constants.ResourceFileName);
            ProfileHello = "profile_hello".GetLocalized(SyriDex.Constants.ResourceFileName);
            EmailLabel = "email".GetLocalized(SyriDex.Constants.ResourceFileName);
            SignInWithClever = "sign_in_with_clever".GetLocalized(SyriDex.Constants.ResourceFileName);
            MessageTitle = "messages".GetLocalized(SyriDex.Constants.ResourceFileName);

            // Initialization runs on the thread pool, so the constructor returns before any data
            // is loaded.
            var task = System.Threading.Tasks.Task.Run(InitializationAsync);
            task.ContinueWith(t => { t.HandleContinue("ProfileViewModel.InitializationAsync error", true); });
        }

        private async System.Threading.Tasks.Task InitializationAsync()
        {
            try
            {
                // These two setters run off the UI thread, so their change notifications also fire
                // on a background thread.
                IsAuthenticated = AccountManager.Instance.IsAuthenticated;
                ShowLoginUi = !IsAuthenticated;

                // Cached data is shown first so the page has content while the network refresh
                // runs.
                await LoadFromDatabase();
                await Refresh();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ProfileViewModel InitializationAsync Error", false);
            }
        }

        private async Task LoadFromDatabase()
        {
            List<Message> messages = null;
            EduProfile profile = null;

            try
            {
                var messageService = (IMessageService)App.Current.Services.GetService(typeof(IMessageService));
                messages = await messageService.GetMessagesAsync(false);
                if (LocalUserSettings.Instance.UserProfileType == EduProfileType.Instructor)
                {
                    profile = await SytavanEduRepository.Instance.Accounts.GetInstructorProfile();
                }
                else
                {
                    profile = await SytavanEduRepository.Instance.Accounts.GetStudentProfile();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ProfileViewModel LoadFromDatabase Error", false);
            }
            finally
            {
                // Runs even when loading fails, so the page is reset with empty profile and
                // message values instead of left stale.
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    SetProfileData(profile);
                    UpdateMessages(messages);
                });
            }
        }

        public async Task Refresh()
        {
            // When offline it returns at once, so the loading flag is never raised and the cached
            // data stays on screen.
            if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                return;
            }

            await _dispatcherQueue.EnqueueAsync(() => { IsLoading = true; });
            List<Message> messages = null;
            EduProfile profile = null;

            try
            {
                var messageService = (IMessageService)App.Current.Services.GetService(typeof(IMessageService));
                messages = await messageService.GetMessagesAsync(true);
                // Messages are synced only after a successful fetch, and a message failure does
                // not stop the profile fetch below.
                if (messages != null)
                {
                    await messageService.SyncMessagesAsync(messages);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ProfileViewModel GetMessages Error", false);
            }

            try
            {
                if (AccountManager.Instance.IsAuthenticated)
                {
                    if (AccountManager.Instance.IsStudent)
                    {
                        profile = await SytavanEduApiService.Instance.Account.GetStudentProfile();
                        // The profile is cast to the expected subtype; a mismatch passes null to
                        // the upsert.
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(profile as Student);
                    }
                    else
                    {
                        profile = await SytavanEduApiService.Instance.Account.GetInstructorProfile();
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(profile as Instructor);
                    }
                }
			}
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ProfileViewModel GetProfile Error", false);
            }

            finally
            {
                // The loading flag is cleared here in all cases, so the spinner cannot stay on
                // after an error.
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    SetProfileData(profile);
                    UpdateMessages(messages);
                    IsLoading = false;
                });
            }
        }

        /// <summary>
        /// Searches only the messages already loaded and returns null when the id is not among
        /// them.
        /// </summary>
        public Message GetMessage(long id)
        {
            return Messages.FirstOrDefault(m => m.Id == id);
        }

        public async Task MarkMessageViewed(Message message)
        {
            // The list changes first for instant feedback, then the service call persists it; if
            // persisting fails the screen already shows the message as read.
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                // A copy is taken because the rebuild below clears the collection being read.
                var messagesList = Messages.ToList();
                var msgViewed = messagesList.FirstOrDefault(m => m.Id == message.Id);
                if (msgViewed != null)
                {
                    msgViewed.IsViewed = true;
                }
                UpdateMessages(messagesList);
            });

            var messageService = ((IMessageService)App.Current.Services.GetService(typeof(IMessageService)));
            await messageService.MarkViewedAsync(message);
        }

        /// <summary>
        /// Rebuilds the collection from the given list; null empties it and sets the count to zero.
        /// Example: three messages with one viewed gives a count of 2 and shows the badge.
        /// </summary>
        private void UpdateMessages(List<Message> messages)
        {
            int unread = 0;
            Messages.Clear();
            if (messages != null)
            {
                foreach (var message in messages)
                {
                    if (!message.IsViewed)
                    {
                        unread++;
                    }
                    Messages.Add(message);
                }
            }
            UnreadMessageCount = unread;
            ShowUnreadMessageCount = unread > 0;
        }

        private void SetProfileData(EduProfile profile)
        {
            Email = profile?.Email ?? "";
            DisplayName = profile?.Name ?? "";
            // An empty or null image URL falls back to the packaged default picture.
            ProfileImageUrl = !string.IsNullOrEmpty(profile?.UsersImageUrl()) ? profile.UsersImageUrl() : DefaultProfileUrl;
        }

		/// <summary>
		/// The local state is cleared before the refresh, so the page shows the signed-out view
		/// even if the refresh returns early when offline.
		/// </summary>
		public async Task Logout()
        {
            await _accountService.Logout();
            IsAuthenticated = false;
            ShowLoginUi = true;
            SetProfileData(null);
            await Refresh();
        }
    }
}
