/*
 * Holds the account service resolved from the app's services and a bindable FastClassInfoResponse
 * that raises change notification when assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Sytavan.Edu.Models;
using SyriDex.Services;

namespace SyriDex.ViewModels
{
    public class FastClassLoginViewModel : ObservableObject
    {
        /// <summary>
        /// Resolved once at construction; protected so derived view models can use it.
        /// </summary>
        protected
            IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));

        private FastClassInfoResponse _fastClassInfoResponse;

        public FastClassInfoResponse FastClassInfoResponse
        {
            get { return _fastClassInfoResponse; }
            set
            {
                SetProperty(ref _fastClassInfoResponse, value);
            }
        }
    }
}
