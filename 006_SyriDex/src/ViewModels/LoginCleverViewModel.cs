/*
 * Backs a sign-in screen with bindable flags for loading, progress and connectivity, plus a wait
 * message localized once in the constructor. LoginClever looks up the account service in the app's
 * service container on every call, hands it the access token and profile type, and returns that
 * service's answer. Connectivity is read once at construction, and nothing in this class updates
 * it afterwards.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Connectivity;
using Microsoft.Extensions.DependencyInjection;
using Sytavan.Edu.Repository.Api;
using SyriDex.Services;
using System;
using System.Threading.Tasks;
using static CommunityToolkit.WinUI.StringExtensions;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels
{
	public class LoginCleverViewModel : ObservableObject
	{
		bool _isLoading;
		bool _showProgress;
		bool _isInternetAvailable;
		string _progressPleaseWait;

		public bool IsLoading
		{
			get => _isLoading;
			set { SetProperty(ref _isLoading, value); }
		}
		public bool ShowProgress
		{
			get => _showProgress;
			set { SetProperty(ref _showProgress, value); }
		}
		public bool IsInternetAvailable
		{
			get => _isInternetAvailable;
			set { SetProperty(ref _isInternetAvailable, value); }
		}

		public string ProgressPleaseWait
		{
			get => _progressPleaseWait;
			set { SetProperty(ref _progressPleaseWait, value); }
		}
		public LoginCleverViewModel()
		{
			ProgressPleaseWait = "progress_please_wait".GetLocalized(Constants.ResourceFileName);
			IsInternetAvailable = NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable;
		}

		public async Task<bool> LoginClever(string accessToken, string profileType)
        {
			var loggedInSuccessfully = false;

			var accountService = App.Current.Services.GetService(typeof(IAccountService)) as IAccountService;

			// When no IAccountService is registered, GetService yields null and the method returns
			// false without trying to log in.
			if (accountService != null)
            {
                loggedInSuccessfully = await accountService.LoginClever(accessToken, profileType);				
			}

			return loggedInSuccessfully;
        }
	}
}
