/*
 * Hosts the app's main shell: a NavigationView whose menu is built in code for the current user
 * type, and a content frame that shows the chosen page. Selecting a menu item looks up its Tag in
 * a page table and navigates the frame. Every frame navigation then feeds back into the selection,
 * the header text and the pane mode, so editor and lesson pages get a minimal pane that is
 * restored afterwards. While the page is navigated to, it subscribes to robot, account, editor and
 * drive singletons, and handles their events on the UI thread by stopping running programs,
 * closing overlays and showing dialogs. Menu rebuilds can overlap because one step awaits a
 * repository query, so a version counter discards stale builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using SyriDex.Controls;
using SyriDex.Dialogs;
using SyriDex.Editors;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.Services;
using SyriDex.ViewModels;
using Windows.ApplicationModel;
using Button = Microsoft.UI.Xaml.Controls.Button;
using Page = Microsoft.UI.Xaml.Controls.Page;

namespace SyriDex.Pages
{
    public sealed partial class MainNavigationPage : Page
    {
        /// <summary>
        /// Set once the Bluetooth check in NavView_Loaded has run, so the warning is offered at
        /// most once per page instance even if Loaded fires again.
        /// </summary>
        private bool _bluetoothStatusChecked;
        /// <summary>
        /// Guards UpdateMenuItems so that one rebuild's clear-and-add sequence runs as a unit; the
        /// getter-only property creates the object once per page.
        /// </summary>
        private object _updateMenuItemsLock { get; } = new object();
        private double NavViewCompactModeThresholdWidth => NavView.CompactModeThresholdWidth;

        /// <summary>
        /// True while the pane is in the minimal mode set for EditorsPage or LessonStepsPage;
        /// ContentFrame_Navigated uses it to restore the normal pane on the first navigation to any
        /// other page.
        /// </summary>
        private bool _isPaneDisplayModeEditors = false;
        /// <summary>
        /// Pane open state captured on the first switch into minimal mode and kept through further
        /// editor or lesson pages; null means nothing is saved. Example: pane open, then
        /// EditorsPage, then LessonStepsPage, then HomePage sets IsPaneOpen back to true and
        /// returns this field to null.
        /// </summary>
        private bool? _isPaneOpen = null;
        /// <summary>
        /// Lesson handed in as the navigation parameter; assigned only in OnNavigatedTo and read by
        /// UpdateMenuItems, which opens it instead of making the default menu selection.
        /// </summary>
        private IContentItem? _activityToOpen = null;
        /// <summary>
        /// Incremented by each AddMenuItems call. A build that resumes after its await and finds a
        /// newer number stops, so it cannot append items to a menu that another build has already
        /// cleared and refilled.
        /// </summary>
        private int _menuItemsVersion = 0;

        /// <summary>
        /// Each Tag must equal the Tag of the menu item built below; selection changes are looked
        /// up by that tag. Lookups by page type prefer the entry whose tag the menu holds, so
        /// ClassesPage resolves to "classesparent" in a parent's menu.
        /// </summary>
        private readonly List<NavigationPage> _pages = new()
        {
            new NavigationPage { Tag = "mainWindow", Page = typeof(MainWindow), Title = "", DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "activities", Page = typeof(HomePage), Title = "lessons".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "myprograms", Page = typeof(MyProgramsPage), Title = "my_programs".GetLocalized(), DataManipulationType = DataManipulationType.MY_PROGRAMS },
            new NavigationPage { Tag = "spheroprograms", Page = typeof(SytavanProgramsPage), Title = "programs".GetLocalized(), DataManipulationType = DataManipulationType.SYTAVAN_PROGRAMS },
            new NavigationPage { Tag = "workbook", Page = typeof(WorkbookPage), Title = "workbook".GetLocalized(), DataManipulationType = DataManipulationType.WORKBOOK },
            new NavigationPage { Tag = "spheroactivities", Page = typeof(SytavanActivitiesPage), Title = "lessons".GetLocalized(), DataManipulationType = DataManipulationType.SYTAVAN_LESSONS },
            new NavigationPage { Tag = "communityactivities", Page = typeof(CommunityActivitiesPage), Title = "lessons".GetLocalized(), DataManipulationType = DataManipulationType.COMMUNITY_LESSONS },
            new NavigationPage { Tag = "csf", Page = typeof(CsfPage), Title = "csf".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "ccactivites", Page = typeof(ClasscodeActivities), Title = "lessons".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "ccprograms", Page = typeof(ClasscodePrograms), Title = "my_programs".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "ccresources", Page = typeof(ClasscodeTeachers), Title = "resources".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "ccclassmates", Page = typeof(ClasscodeClassmates), Title = "classmates".GetLocalized(), DataManipulationType = DataManipulationType.NONE },
            new NavigationPage { Tag = "classesinstructor", Page = typeof(ClassesPage), Title = "classes".GetLocalized(), DataManipulationType = DataManipulationType.REFRESH_ONLY },
            new NavigationPage { Tag = "classesparent", Page = typeof(ClassesPage), Title = "children_title".GetLocalized(), DataManipulationType = DataManipulationType.REFRESH_ONLY },
            new NavigationPage { Tag = "userprofile", Page = typeof(ProfilePage), Title = "sign_in".GetLocalized(), DataManipulationType = DataManipulationType.REFRESH_ONLY }
        };

        public MainNavigationPage()
        {
            // Creates the XAML-declared NavView, ContentFrame, driveControl and calibrationControl
            // that the handlers below use.
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // register robot warning event handlers
            RobotManager.Instance.RobotWarningHandler += RobotWarningHandler;
            RobotManager.Instance.FirmwareUpdateStatus += ToyFirmwareUpdateStatus;
            RobotManager.Instance.ProtectionStatusHandler += ProtectionStatusHandler;
            // These subscriptions, with the editor and drive events, follow the page's navigation
            // lifetime and are removed in OnNavigatedFrom, so a page left for a new one is not
            // kept alive by the singletons.
            SytavanEduApiService.Instance.InvalidTokenHandler += InvalidTokenHandler;
            SytavanEduRepository.Instance.UserChallengesChangedHandler += UserChallengesChangedHandler;
            EditorsCommunication.Instance.EditorsLoadedEventHandler += EditorsLoaded;
            EditorsCommunication.Instance.CanvasVisibleEventHandler += CanvasVisibleEventHandler;
            EditorsCommunication.Instance.SetToolBarStateHandler += SetToolBarState;
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler += ProgramTypeLoaded;

            DriveCommunications.Instance.DriveClickedEventHandler += DriveClicked;
            DriveCommunications.Instance.AimClickedEventHandler += AimClicked;

            // parameter may contain a ContentItem that we need to open
            if (e.Parameter is IContentItem activityToOpen)
            {
                // Only stored here, because the menu is not built yet; UpdateMenuItems opens it
                // once NavView loads. A parameter of any other type leaves the field unchanged.
                _activityToOpen = activityToOpen;
            }

            ViewModel.UpdateUser();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Every += in OnNavigatedTo has a matching -= here; keep the two lists in step when
            // adding a subscription.
            base.OnNavigatedFrom(e);
            // unregister robot warning event handlers
            RobotManager.Instance.RobotWarningHandler -= RobotWarningHandler;
            RobotManager.Instance.FirmwareUpdateStatus -= ToyFirmwareUpdateStatus;
            RobotManager.Instance.ProtectionStatusHandler -= ProtectionStatusHandler;
            SytavanEduApiService.Instance.InvalidTokenHandler -= InvalidTokenHandler;
            SytavanEduRepository.Instance.UserChallengesChangedHandler -= UserChallengesChangedHandler;
            EditorsCommunication.Instance.EditorsLoadedEventHandler -= EditorsLoaded;
            EditorsCommunication.Instance.CanvasVisibleEventHandler -= CanvasVisibleEventHandler;
            EditorsCommunication.Instance.SetToolBarStateHandler -= SetToolBarState;
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler -= ProgramTypeLoaded;

            DriveCommunications.Instance.DriveClickedEventHandler -= DriveClicked;
            DriveCommunications.Instance.AimClickedEventHandler -= AimClicked;
        }

        /// <summary>
        /// Builds the menu when the NavigationView loads. Once the terms of use are accepted, it
        /// also loads lessons in the background and checks Bluetooth.
        /// </summary>
        private async void NavView_Loaded(object sender, RoutedEventArgs e)
        {
            if (LocalUserSettings.Instance.UserAcceptedTermsOfUse)
            {
                // Lessons load off the UI thread. The menu is then rebuilt on the dispatcher,
                // because MenuItems may only be touched from the UI thread. The rebuild picks up
                // items that depend on the loaded data and navigates to the default page again;
                // a lesson handed in was opened by the first build and is not opened twice.
                _ = Task.Run(async () =>
                {
                    await ViewModel.UpdateUserLessons();
                    await DispatcherQueue.EnqueueAsync(() =>
                    {
                        UpdateMenuItems(_activityToOpen == null);
                    });
                });
            }

            // The dispatcher-queued rebuild above needs the UI thread, which this handler holds
            // until its first await. This build therefore always comes first, showing the menu and
            // starting page without waiting for lessons, and the later rebuild replaces these
            // items.
            UpdateMenuItems(true);

            // The flag is set whether or not the warning was shown, so the check is made once.
            // Until the terms of use are accepted, it is not made at all and stays pending.
            if (!_bluetoothStatusChecked && LocalUserSettings.Instance.UserAcceptedTermsOfUse)
            {
                if (!await ViewModel.IsBluethoothEnabled())
                {
                    await RobotConnectionHelper.ShowBluetoothWarning(XamlRoot);
                }
                _bluetoothStatusChecked = true;
            }
        }

        private void NavView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            // The built-in Settings item has no entry in _pages, so it is routed here by page type
            // instead of by Tag.
            if (args.IsSettingsSelected)
            {
                if (ContentFrame.SourcePageType != typeof(SettingsPage))
                {
                    ContentFrame.Navigate(typeof(SettingsPage));
                }
                return;
            }

            // After GoBack, ContentFrame_Navigated selects the matching item, which raises this
            // event again. The page-type checks keep that echo from navigating a second time to
            // the page already shown.
            if (args.SelectedItem != null)
            {
                // string.Equals(object) matches only a string tag with the same text, and a
                // selection with no matching entry leaves the frame as it is. The
                // classesinstructor and classesparent entries both map to ClassesPage; only one of
                // them is in any built menu.
                var item = _pages.FirstOrDefault(p => p.Tag.Equals(((FrameworkElement)args.SelectedItem).Tag));
                if (item?.Page != null && ContentFrame.SourcePageType != item.Page)
                {
                    ContentFrame.Navigate(item.Page);
                }
            }
        }

        /// <summary>
        /// Clears and refills the pane for the current user type. If navigateToDefault is true, it
        /// then opens the handed-in lesson or selects the default item, whose SelectionChanged
        /// navigates the frame. Callers that only refresh items pass false so the current page
        /// stays.
        /// </summary>
        private void UpdateMenuItems(bool navigateToDefault = true)
        {
            lock (_updateMenuItemsLock)
            {
                NavView.MenuItems.Clear();
                // The class-code menu adds no footer items, so clearing here also removes the
                // profile entry in that mode.
                NavView.FooterMenuItems.Clear();

                var selectedIndex = 0;

                if (LocalUserSettings.Instance.UserType == UserMode.Classcode)
                {
                    AddMenuItemsClassCode();
                }
                else
                {
                    // Index 1 in the standard menu, because index 0 is the Programs header and
                    // item 1 is My Programs. The class-code menu has no headers, so its default
                    // stays 0, its Programs item.
                    selectedIndex = 1;
                    // AddMenuItems is async void and returns at its await on the challenges query.
                    // The items through Home are added before that await, so index 1 already
                    // exists when it is selected below.
                    AddMenuItems();
                }

                if (navigateToDefault)
                {
                    if(_activityToOpen != null)
                    {
                        // Navigates the frame directly instead of selecting a menu item;
                        // ContentFrame_Navigated then switches the pane to minimal mode for
                        // LessonStepsPage.
                        ContentFrame.Navigate(typeof(LessonStepsPage), _activityToOpen);
                    }
                    else
                    {
                        NavView.SelectedItem = NavView.MenuItems[selectedIndex];
                    }
                }
            }
        }

        private void NavView_BackRequested(NavigationView sender, NavigationViewBackRequestedEventArgs args)
        {
            // The result of TryGoBack is not used here.
            TryGoBack();
        }

        /// <summary>
        /// Keeps selection, header and pane mode in step with whatever page the frame now shows,
        /// whether it was reached by selection, GoBack or direct navigation.
        /// </summary>
        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
            // This is the default for every page; only the editor and lesson branches below make
            // the back button visible.
            NavView.IsBackButtonVisible = NavigationViewBackButtonVisible.Collapsed;

            if (ContentFrame.SourcePageType == typeof(SettingsPage))
            {
                // Keeps the highlight on Settings when the frame reaches it by going back rather
                // than by selection.
                NavView.SelectedItem = (NavigationViewItem)NavView.SettingsItem;
                ViewModel.SetHeaderDetail("settings".GetLocalized());
            }
            else if (ContentFrame.SourcePageType == typeof(EditorsPage))
            {
                ViewModel.SetHeaderDetail("");

                _isPaneDisplayModeEditors = true;
                // Only the first minimal-mode page records the open state, so moving between
                // editor and lesson pages keeps the value from before any of them.
                if(_isPaneOpen == null)
                {
                    _isPaneOpen = NavView.IsPaneOpen;
                }

                // A failure while switching the pane mode or the back button is logged, and the
                // rest of the navigation handling continues.
                try
                {
                    NavView.PaneDisplayMode = NavigationViewPaneDisplayMode.LeftMinimal;
                    NavView.IsBackButtonVisible = NavigationViewBackButtonVisible.Visible;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex);
                }
            }
            else if (ContentFrame.SourcePageType == typeof(LessonStepsPage))
            {
                ViewModel.SetHeaderDetail("");

                _isPaneDisplayModeEditors = true;
                if (_isPaneOpen == null)
                {
                    _isPaneOpen = NavView.IsPaneOpen;
                }
                NavView.PaneDisplayMode = NavigationViewPaneDisplayMode.LeftMinimal;
                NavView.IsBackButtonVisible = NavigationViewBackButtonVisible.Visible;
            }
            else if(ContentFrame.SourcePageType == typeof(LessonStepsEditorPage))
            {
                // Records the pane state and uses minimal mode like the branches above, but leaves
                // _isPaneDisplayModeEditors unchanged. The restore at the end of this method
                // therefore runs only if EditorsPage or LessonStepsPage set that flag earlier.
                ViewModel.SetHeaderDetail("");

                if (_isPaneOpen == null)
                {
                    _isPaneOpen = NavView.IsPaneOpen;
                }
                NavView.PaneDisplayMode = NavigationViewPaneDisplayMode.LeftMinimal;
                NavView.IsBackButtonVisible = NavigationViewBackButtonVisible.Visible;
            }
            else if(ContentFrame.SourcePageType == typeof(ProfilePage))
            {
                // Only the header detail is set for the profile page; SelectedItem is not changed
                // here.
                ViewModel.SetHeaderDetail("account_management".GetLocalized());
            }
            else if (ContentFrame.SourcePageType != null)
            {
                // OfType keeps only NavigationViewItems, so headers and separators are skipped;
                // footer items are not in MenuItems and are not searched.
                var menuTags = NavView.MenuItems.OfType<NavigationViewItem>().Select(n => n.Tag);
                var item = _pages.FirstOrDefault(p => p.Page == e.SourcePageType && menuTags.Contains(p.Tag))
                    ?? _pages.FirstOrDefault(p => p.Page == e.SourcePageType);
                if(item != null)
                {
                    // Relies on every NavigationViewItem in MenuItems having a non-null Tag, which
                    // holds for every item built in this file. If the page's tag is not in the
                    // current menu, SelectedItem becomes null and NavView.Header keeps its old
                    // text. Selecting an item here raises SelectionChanged, which finds the frame
                    // already on that page.
                    NavView.SelectedItem = NavView.MenuItems.OfType<NavigationViewItem>().FirstOrDefault(n => n.Tag.Equals(item.Tag));
                    ViewModel.SetHeaderDetail(item.Title);

                    if (NavView.SelectedItem != null)
                    {
                        NavView.Header = ((NavigationViewItem)NavView.SelectedItem)?.Content?.ToString();
                    }
                }
            }

            // Runs on the first navigation after the flag was set to any page outside the three
            // minimal-mode pages; Settings and Profile count too.
            if(ContentFrame.SourcePageType != typeof(EditorsPage)
                && ContentFrame.SourcePageType != typeof(LessonStepsPage)
                && ContentFrame.SourcePageType != typeof(LessonStepsEditorPage)
                && _isPaneDisplayModeEditors)
            {
                _isPaneDisplayModeEditors = false;
                NavView.PaneDisplayMode = NavigationViewPaneDisplayMode.Auto;
                // With no saved state, the pane opens.
                NavView.IsPaneOpen = _isPaneOpen ?? true;
                // Cleared so that the next minimal-mode page captures a fresh value.
                _isPaneOpen = null;
            }
        }

        private void ContentFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Turns a failed navigation into an exception that carries the page's full type name.
            throw new Exception("Failed to load Page " + e.SourcePageType.FullName);
        }

        private bool TryGoBack()
        {
            // Back is handled only when the pane is closed or docked (Expanded). With an open
            // overlay pane, false is returned so the pane can close instead. When the frame has no
            // history, the first selectable menu entry is selected (headers are skipped).
            if (!NavView.IsPaneOpen ||
                NavView.DisplayMode == NavigationViewDisplayMode.Expanded)
            {
                if (ContentFrame.CanGoBack)
                {
                    ContentFrame.GoBack();
                    return true;
                }

                // In the standard menu this is My Programs, since OfType skips the Programs header
                // at index 0; in the class-code menu it is the Programs item. True is returned
                // even if the selection does not change.
                NavView.SelectedItem = NavView.MenuItems.OfType<NavigationViewItem>().FirstOrDefault();
                return true;
            }
            return false;
        }

        private async void LeaveClass_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Any result other than Primary leaves the user in the class.
            var result = await ApplicationDialogHelper.ShowLeaveClassConfirmation(XamlRoot);

            if (result == ContentDialogResult.Primary)
            {
                await ViewModel.Logout();
                // Logout is awaited first; the user type is then set to Unknown before the app is
                // sent to its landing page.
                LocalUserSettings.Instance.SetUserType(UserMode.Unknown);
                
                App.NavigateUserToCurrentLandingPage();
            }
        }

        #region NavigationView

        /// <summary>
        /// Adds the standard menu in this order: Programs header, My Programs, Sytavan programs,
        /// Lessons header and Home. After the challenges query it adds the optional Workbook, the
        /// Sytavan and community lessons, CSF, the instructor entry, and the profile item in the
        /// footer. Only the items before the await are in place when UpdateMenuItems returns.
        /// </summary>
        private async void AddMenuItems()
        {
            // Taken before the await and compared after it; see _menuItemsVersion.
            var version = ++_menuItemsVersion;
            // One brush is shared by both headers.
            var whiteBrush = new SolidColorBrush(Colors.White);

            NavView.MenuItems.Add(new NavigationViewItemHeader
            {
                Content = ViewModel.ProgramsText,
                Foreground = whiteBrush,
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "myProgramsPageItem",
                Content = ViewModel.MyProgramsText,
                Tag = "myprograms",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE90E",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "sytavanProgramsPageItem",
                Content = ViewModel.SytavanProgramsText,
                Tag = "spheroprograms",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE916",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItemHeader
            {
                Content = ViewModel.LessonsText,
                Foreground = whiteBrush,
            });

            // The home feed: continue learning, featured lessons and programs, messages.
            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "homePageItem",
                Content = ViewModel.LessonsText,
                Tag = "activities",
                Icon = new SymbolIcon(Symbol.Home),
            });

            // The only await in the build. By the time it completes, UpdateMenuItems has already
            // returned and may have selected an item.
            var hasChallenges = await SytavanEduRepository.Instance.Challenges.AnyAsync();
            // Example: a first build takes version 1 and awaits. A challenges change then rebuilds
            // with version 2 and clears the menu. When build 1 resumes, 1 is not 2, so it returns
            // without adding the rest.
            if (version != _menuItemsVersion)
            {
                return;
            }
            // Workbook appears only when the repository holds at least one challenge;
            // UserChallengesChangedHandler rebuilds the menu so this is checked again.
            if (hasChallenges)
            {
                NavView.MenuItems.Add(new NavigationViewItem
                {
                    Name = "workbookPageItem",
                    Content = ViewModel.WorkbookText,
                    Tag = "workbook",
                    Icon = new FontIcon
                    {
                        FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                        Glyph = "\uE908",
                    },
                });
            }

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "syralinActivitiesPageItem",
                Content = ViewModel.SytavanText,
                Tag = "spheroactivities",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE919",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "communityActivitiesPageItem",
                Content = ViewModel.CommunityText,
                Tag = "communityactivities",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE918",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "csfPageItem",
                Content = ViewModel.CsfText,
                Tag = "csf",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE917",
                },

            });

            // Instructors get a separator and one classes entry: parent profiles get the children
            // variant and other instructors the classes variant. Both open ClassesPage.
            if (AccountManager.Instance.IsInstructor)
            {
                // add class link - Instructor Only
                NavView.MenuItems.Add(new NavigationViewItemSeparator());

                if (AccountManager.Instance.IsParentProfile)
                {
                    NavView.MenuItems.Add(new NavigationViewItem
                    {
                        Name = "classesParentPageItem",
                        Content = ViewModel.Children,
                        Tag = "classesparent",
                        Icon = new FontIcon
                        {
                            FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                            Glyph = "\uE90B",
                        },
                    });
                }
                else
                {
                    NavView.MenuItems.Add(new NavigationViewItem
                    {
                        Name = "classesInstructorPageItem",
                        Content = ViewModel.Classes,
                        Tag = "classesinstructor",
                        Icon = new FontIcon
                        {
                            FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                            Glyph = "\uE90B",
                        },
                    });
                }
            }

            // Added after the await, so a build stopped by the version check adds no footer; the
            // newer build adds its own.
            NavView.FooterMenuItems.Add(new NavigationViewItem
            {
                Name = "userProfilePageItem",
                Content = ViewModel.SignInText,
                Tag = "userprofile",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("Segoe MDL2 Assets"),
                    Glyph = "\uE13D",
                },
            });
        }

        /// <summary>
        /// Builds the class-code menu: four items, no headers, no footer and no await. It is
        /// complete when UpdateMenuItems selects index 0.
        /// </summary>
        private void AddMenuItemsClassCode()
        {
            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "ccProgramsPageItem",
                Content = ViewModel.ProgramsText,
                Tag = "ccprograms",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE911",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "ccActivitesPageItem",
                Content = ViewModel.LessonsText,
                Tag = "ccactivites",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE905",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "ccResourcesPageItem",
                Content = ViewModel.ResourcesText,
                Tag = "ccresources",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE90A",
                },
            });

            NavView.MenuItems.Add(new NavigationViewItem
            {
                Name = "ccClassmatesPageItem",
                Content = ViewModel.ClassmatesText,
                Tag = "ccclassmates",
                Icon = new FontIcon
                {
                    FontFamily = new FontFamily("ms-appx:///Assets/Fonts/sytavan-icons.ttf#sytavan_edu_font_icons"),
                    Glyph = "\uE90C",
                },
            });
        }

        #endregion

        #region Drive and Calibrate
        private void DriveClicked(object? sender, EventArgs e)
        {
            // Sets the view-model flag and shows the drive control; DriveControl_DriveCanceled
            // reverses both.
            ViewModel.ShowDrive(true);
            driveControl.Show();
        }

        private void AimClicked(object? sender, EventArgs e)
        {
            // Keyboard calibration is switched on and keyboard focus moved to the control, so key
            // input reaches it while aiming.
            calibrationControl.KeyboardCalibration(true);
            calibrationControl.Focus(FocusState.Keyboard);
            ViewModel.ShowAim(true);
        }

        private void CalibrationControl_CalibrationCanceled(object? sender, EventArgs e)
        {
            // EnqueueAsync runs the update on the UI thread, whichever thread raised the event;
            // the returned task is not awaited.
            DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowAim(false);
            });
        }

        private void DriveControl_DriveCanceled(object? sender, EventArgs e)
        {
            DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowDrive(false);
                driveControl.Dismiss();
            });
        }
        #endregion

        private void EditorsLoaded(object sender, bool e)
        {
            // HasCanvas is set before the two state methods, which both read it.
            ViewModel.HasCanvas = e;
            // Every editors load enables the header command bar; SetToolBarState can disable it
            // again.
            ViewModel.HeaderCommandBarEnabled = true;

            SetAskAiButtonState(true);
            SetMoreMenuState(true);
        }

        private void ProgramTypeLoaded(object sender, EduCanvasType canvasType)
        {
            // Stored before the AI button is recomputed, because its rule reads CanvasType. The
            // More menu does not depend on the type, so it is not recomputed here.
            ViewModel.CanvasType = canvasType;
            SetAskAiButtonState(true);
        }

        private void CanvasVisibleEventHandler(object sender, bool e)
        {
            // A hidden canvas hides both controls; a visible one shows each control only if its
            // other conditions hold.
            SetAskAiButtonState(e);
            SetMoreMenuState(e);
        }

        private void SetAskAiButtonState(bool visibleIfLoaded)
        {
            // All four conditions must hold. Example: HasCanvas true and type BLOCK, but
            // SytavanBotConfig null, gives false. TEXT with the bot enabled and a canvas gives
            // true. Any type other than BLOCK or TEXT gives false.
            ViewModel.ShowAiButton = visibleIfLoaded && ViewModel.HasCanvas &&
                                     (LocalUserSettings.Instance.SytavanBotConfig?.Enabled ?? false) &&
                                     (ViewModel.CanvasType == EduCanvasType.BLOCK ||
                                      ViewModel.CanvasType == EduCanvasType.TEXT);
        }
        private void SetMoreMenuState(bool visibleIfLoaded)
        {
            ViewModel.ShowMoreMenu = visibleIfLoaded && ViewModel.HasCanvas;
        }

        private async void SetToolBarState(object sender, bool e)
        {
            // A running program is stopped for both values of e, before the command bar is enabled
            // or disabled.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                // stop any running program
                if (RobotManager.Instance.IsProgramRunning)
                {
                    EditorsCommunication.Instance.StartStop_Tapped(null);
                }
                ViewModel.HeaderCommandBarEnabled = e;
            });
        }

        private async void RobotWarningHandler(object sender, RobotWarning e)
        {
            Logger.Instance.Debug($"RobotWarningHandler: {e}");
            // All three robot handlers follow the same order on the UI thread: stop a running
            // program, close the drive and aim overlays, then await the dialog. The overlays are
            // gone before the dialog appears.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                // stop any running program
                if (RobotManager.Instance.IsProgramRunning)
                {
                    EditorsCommunication.Instance.StartStop_Tapped(null);
                }
                
                ViewModel.ShowDrive(false);
                ViewModel.ShowAim(false);
                driveControl.Dismiss();

                await RobotConnectionHelper.ShowRobotWarningDialog(XamlRoot, e);
            });
        }

        private async void ProtectionStatusHandler(object sender, ProtectionStatuses e)
        {
            Logger.Instance.Debug($"ProtectionStatusHandler: {e}");
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                // stop any running program
                if (RobotManager.Instance.IsProgramRunning)
                {
                    EditorsCommunication.Instance.StartStop_Tapped(null);
                }

                ViewModel.ShowDrive(false);
                ViewModel.ShowAim(false);
                driveControl.Dismiss();

                await RobotConnectionHelper.ShowRobotProtectionStatusDialog(XamlRoot, e);
            });
        }

        private async void ToyFirmwareUpdateStatus(object sender, RobotFirmwareUpdateStatus robotFirmwareUpdateStatus)
        {
            Logger.Instance.Debug($"Main ToyFirmwareUpdateStatus State: {robotFirmwareUpdateStatus.State} Robot: {robotFirmwareUpdateStatus.RobotName}");

            await DispatcherQueue.EnqueueAsync(async () =>
            {
                // stop any running program
                if (RobotManager.Instance.IsProgramRunning)
                {
                    EditorsCommunication.Instance.StartStop_Tapped(null);
                }

                ViewModel.ShowDrive(false);
                ViewModel.ShowAim(false);
                driveControl.Dismiss();

                // The overlays above are closed for every state; only Required and
                // InstallationFailed show a dialog.
                if (robotFirmwareUpdateStatus.State == RobotFirmwareUpdateState.Required)
                {
                    await RobotConnectionHelper.ShowFirmwareUpdateDialog(XamlRoot);
                }
                else if (robotFirmwareUpdateStatus.State == RobotFirmwareUpdateState.InstallationFailed)
                {
                    await RobotConnectionHelper.ShowFirmwareUpdateFailedDialog(XamlRoot);
                }
            });
        }

        private async void InvalidTokenHandler(object sender, int e)
        {
            // The int argument is not read.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                try
                {
                    LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent { EventName = "session invalidated" });

                    // Tracking and sign-out happen before the dialog, so the session is ended
                    // whatever the user picks.
                    App.Current.Services.GetService<IAccountService>()!.SafeLogout();

                    var dialog = new NetworkErrorDialog()
                    {
                        XamlRoot = XamlRoot,
                        ErrorMessage = "error_session_expired".GetLocalized(),
                    };

                    var result = await dialog.ShowAsync();
                    // Only Primary sends the user to the landing page; any other result keeps the
                    // current page while signed out.
                    if (result == ContentDialogResult.Primary)
                    {
                        App.NavigateUserToCurrentLandingPage();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from these steps is logged and not rethrown.
                    Logger.Instance.Error(ex, "InvalidTokenHandler error");
                }
            });
        }

        private async void UserChallengesChangedHandler(object? sender, EventArgs a)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                // Passing false keeps the current page and does not open a lesson; the rebuild
                // runs the challenges query again, so Workbook appears or disappears.
                UpdateMenuItems(false);
            });
        }

        private async void ActivityCodeButton_Tapped(object sender, RoutedEventArgs e)
        {
            // The content frame is passed to the dialog helper along with the XamlRoot.
            await ApplicationDialogHelper.ShowActivityCodeDialog(XamlRoot, ContentFrame);
        }
    }
}
