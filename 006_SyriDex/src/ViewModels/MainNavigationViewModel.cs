/*
 * Holds the state bound by the app's main navigation shell: localized menu labels, the header
 * title, overlay visibility flags and robot status. Labels and a few flags are set once in the
 * constructor. SetHeaderDetail and UpdateUser later refresh the header title and the sign-in label
 * from the profile that AccountManager returns. ShowDrive and ShowAim gate their overlays on
 * RobotManager's live connection state and share one background flag. Lesson syncing and logout go
 * to services resolved from the app's container when the instance is created, and the Bluetooth
 * check goes to BluetoothHelper.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Extensions;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Helpers;
using SyriDex.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using WinRT;
using static CommunityToolkit.WinUI.StringExtensions;

namespace SyriDex.ViewModels
{
    public class MainNavigationViewModel : ObservableObject
    {
        /// <summary>
        /// Both services are resolved from App.Current.Services while the object is built, so the
        /// container must be ready before any instance exists. A missing registration leaves the
        /// field null, and the later call through it then throws NullReferenceException.
        /// </summary>
        IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));
        IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));

        string _appDisplayName;
        string _lessonsText;
        string _workbookText;
        string _csfText;
        string _programsText;
        string _sytavanText;
        string _sytavanProgramsText;
        string _communityText;
        string _myProgramsText;
        string _signInText;
        string _leaveClass;
        bool _showClassView;
        string _resourcesText;
        /// <summary>
        /// Backing field for ClassmatesText, kept under this spelling.
        /// </summary>
        string _classmatesTest;
        string _screenTitle;
        bool _hasCanvas;
        bool _headerCommandBarEnabled;
        bool _showDriveOverlay;
        bool _showOverlayBackground;
        bool _showAimOverlay;
        string _classes;
        string _children;
        bool _showMoreMenu;
        DataManipulationType _pageDataManipulation = DataManipulationType.NONE;
		bool _showAiButton;
		/// <summary>
		/// This is a public field rather than a property, so assigning it raises no PropertyChanged
		/// and bound views do not see the change.
		/// </summary>
		public EduCanvasType? CanvasType;
        RobotConnectionStatus _robotConnectionStatus = RobotConnectionStatus.DISCONNECTED;
        /// <summary>
        /// Stays at the enum's default (zero) value until the property is assigned.
        /// </summary>
        RobotFirmwareUpdateStatus _robotFirmwareUpdateStatus;


        public string AppDisplayName
        {
            get => _appDisplayName;
            set { SetProperty(ref _appDisplayName, value); }
        }

        public string LessonsText
        {
            get => _lessonsText;
            set { SetProperty(ref _lessonsText, value); }
        }

        public string WorkbookText
        {
            get => _workbookText;
            set { SetProperty(ref _workbookText, value); }
        }

        public string CsfText
        {
            get => _csfText;
            set { SetProperty(ref _csfText, value); }
        }

        public string ProgramsText
        {
            get => _programsText;
            set { SetProperty(ref _programsText, value); }
        }

        public string SytavanText
        {
            get => _sytavanText;
            set { SetProperty(ref _sytavanText, value); }
        }

        public string SytavanProgramsText
        {
            get => _sytavanProgramsText;
            set { SetProperty(ref _sytavanProgramsText, value); }
        }

        public string CommunityText
        {
            get => _communityText;
            set { SetProperty(ref _communityText, value); }
        }

        public string MyProgramsText
        {
            get => _myProgramsText;
            set { SetProperty(ref _myProgramsText, value); }
        }

        public string SignInText
        {
            get => _signInText;
            set { SetProperty(ref _signInText, value); }
        }

        public string LeaveClass
        {
            get => _leaveClass;
            set { SetProperty(ref _leaveClass, value); }
        }

        public bool ShowClassView
        {
            get => _showClassView;
            set { SetProperty(ref _showClassView, value); }
        }

        public string ResourcesText
        {
            get => _resourcesText;
            set { SetProperty(ref _resourcesText, value); }
        }

        public string ClassmatesText
        {
            get => _classmatesTest;
            set { SetProperty(ref _classmatesTest, value); }
        }

        public string ScreenTitle
        {
            get => _screenTitle;
            set => SetProperty(ref _screenTitle, value);
        }

        public bool HasCanvas
        {
            get => _hasCanvas;
            set => SetProperty(ref _hasCanvas, value);
        }

        public bool HeaderCommandBarEnabled
        {
            get => _headerCommandBarEnabled;
            set => SetProperty(ref _headerCommandBarEnabled, value);
        }

        public bool ShowDriveOverlay
        {
            get => _showDriveOverlay;
            set => SetProperty(ref _showDriveOverlay, value);
        }

        public bool ShowOverlayBackground
        {
            get => _showOverlayBackground;
            set => SetProperty(ref _showOverlayBackground, value);
		}

		public bool ShowAimOverlay
		{
			get => _showAimOverlay;
			set => SetProperty(ref _showAimOverlay, value);
		}

		#region Sytavan Play

		public string Classes
        {
            get { return _classes; }
            set { SetProperty(ref _classes, value); }
        }

        public string Children
        {
            get { return _children; }
            set { SetProperty(ref _children, value); }
        }


		#endregion

		public bool ShowMoreMenu
        {
            get { return _showMoreMenu; }
            set { SetProperty(ref _showMoreMenu, value); }
        }

        public bool ShowAiButton
        {
            get { return _showAiButton; }
            set { SetProperty(ref _showAiButton, value); }
        }

        public DataManipulationType PageDataManipulation
        {
            get => _pageDataManipulation;
            set => SetProperty(ref _pageDataManipulation, value);
        }

        /// <summary>
        /// Reads RobotManager on every get and raises no change notification, so bindings see a new
        /// value only when they read it again; RobotConnectionStatus is the separately stored
        /// counterpart that does notify.
        /// </summary>
        public bool IsRobotConnected => RobotManager.Instance.IsRobotConnected;

        public RobotConnectionStatus RobotConnectionStatus
        {
            get => _robotConnectionStatus;
            set => SetProperty(ref _robotConnectionStatus, value);
        }

        public RobotFirmwareUpdateStatus RobotFirmwareUpdateStatus
        {
            get => _robotFirmwareUpdateStatus;
            set
            {
                SetProperty(ref _robotFirmwareUpdateStatus, value);
            }
        }


        public MainNavigationViewModel()
		{
			AppDisplayName = "app_name".GetLocalized(Constants.ResourceFileName);
			ProgramsText = "programs".GetLocalized(Constants.ResourceFileName);
			SytavanText = "sytavan".GetLocalized(Constants.ResourceFileName);
			SytavanProgramsText = "sytavan_programs".GetLocalized(Constants.ResourceFileName);
			MyProgramsText = "my_programs".GetLocalized(Constants.ResourceFileName);
			CommunityText = "community".GetLocalized(Constants.ResourceFileName);
			LessonsText = "lessons".GetLocalized(Constants.ResourceFileName);
			WorkbookText = "workbook".GetLocalized(Constants.ResourceFileName);
			CsfText = "csf".GetLocalized(Constants.ResourceFileName);
			ResourcesText = "resources".GetLocalized(Constants.ResourceFileName);
			ClassmatesText = "classmates".GetLocalized(Constants.ResourceFileName);
			SignInText = "sign_in".GetLocalized(Constants.ResourceFileName);
			LeaveClass = "leave_class".GetLocalized(Constants.ResourceFileName);
            Classes = "classes".GetLocalized(Constants.ResourceFileName);
            Children = "children_title".GetLocalized(Constants.ResourceFileName);
			// Computed once from the user type at construction, so switching user mode later does
			// not change it unless it is set again.
			ShowClassView = LocalUserSettings.Instance.UserType == UserMode.Child;
			// Starts empty until SetHeaderDetail assigns a title.
			ScreenTitle = "";
			HeaderCommandBarEnabled = true;
            ShowAiButton = false;
        }

        ~MainNavigationViewModel()
        {
        }


        /// <summary>
        /// Does nothing unless a user is authenticated. It then asks the data service to fetch
        /// lessons only when the local repository holds no challenges at all, so once any challenge
        /// is stored, later calls skip the update.
        /// </summary>
        public async Task UpdateUserLessons()
        {
            if (AccountManager.Instance.IsAuthenticated)
            {
                var anyChallenges = await SytavanEduRepository.Instance.Challenges.AnyAsync();
                if (!anyChallenges)
                {
                    await _dataService.UpdateUserLessons();
                }
            }
        }

        /// <summary>
        /// Being async void, this cannot be awaited and its exceptions cannot be caught by callers.
        /// For a child user with a class, the title changes only after the profile lookup finishes.
        /// For a child in class "7B" whose profile name is "Team1", the title becomes "7B - Team1";
        /// with no profile name it is just "7B". With no class name, or for any other user type,
        /// the given title is used.
        /// </summary>
        public async void SetHeaderDetail(string title)
        {
            if (LocalUserSettings.Instance.UserType == UserMode.Child)
            {
                var classname = LocalUserSettings.Instance.UserClassCode?.Name;
                if (!string.IsNullOrEmpty(classname))
                {
                    var profile = await AccountManager.Instance.GetProfile(false);
                    var profilename = profile?.Name;
                    if (string.IsNullOrEmpty(profilename))
                    {
                        ScreenTitle = classname;
                    }
                    else
                    {
                        ScreenTitle = $"{classname} - {profilename}";
                    }
                }
                else
                {
                    ScreenTitle = title;
                }
            }
            else
            {
                ScreenTitle = title;
            }
        }

        /// <summary>
        /// Showing needs a connected robot and is silently skipped otherwise, while hiding always
        /// goes ahead. Because the background flag is shared with ShowAim, hiding either overlay
        /// also clears the background under the other one.
        /// </summary>
        public void ShowDrive(bool visible)
        {
            if (visible && (RobotManager.Instance.IsRobotConnected == false)) return;
            
            ShowOverlayBackground = visible;
            ShowDriveOverlay = visible;
            if (visible)
            {
                // A screen view is tracked only when the overlay is shown, not when it is hidden.
                AnalyticsService.Instance.Track(new AnalyticsScreen() { ScreenName = "driving" } );
            }
        }

		public void ShowAim(bool visible) 
        {
			if (visible && (RobotManager.Instance.IsRobotConnected == false)) return;

			ShowOverlayBackground = visible;
			ShowAimOverlay = visible;
		}

		public async Task<bool> IsBluethoothEnabled()
        {
            return await BluetoothHelper.IsBluetoothEnabledAsync();
        }

		public async Task Logout()
        {
            await _accountService.Logout();
        }

        /// <summary>
        /// Async void like SetHeaderDetail, so SignInText changes once the profile lookup
        /// completes, not when the call returns.
        /// </summary>
        public async void UpdateUser()
        {
            var profile = await AccountManager.Instance.GetProfile(false);

            // Falls back from the given name to the full name and then to the localized sign-in
            // text, passing each name through LimitWithEllipsis with 25. The ?? operator tests
            // only for null, so an empty given name is still chosen over a non-empty full name.
            SignInText = profile?.GivenName?.LimitWithEllipsis(25) ?? profile?.Name?.LimitWithEllipsis(25) ?? "sign_in".GetLocalized(Constants.ResourceFileName);
        }
    }
}
