using Microsoft.Extensions.Logging;
using SyriDex.Models;
using SyriDex.Services;
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Runtime.CompilerServices;
using SyriDex.Dialogs;
using Microsoft.UI.Text;
using Microsoft.UI.Composition;
using System.Numerics;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Helper;
using SyriDex.Helpers;
using Windows.System;
using Sytavan.Edu.Models;
using CommunityToolkit.WinUI.Connectivity;
using CommunityToolkit.WinUI;

using CommunityToolkit.Mvvm.Messaging;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace SyriDex.Pages
{
    public sealed partial class HomePage : Page
    {
        /// <summary>
        /// Inject the message service we will use to monitor for new messages from Sytavan
        /// </summary>
        private IMessageService _messageService = (IMessageService)App.Current.Services.GetService(typeof(IMessageService));

        /// <summary>
        /// We need a compositor to do the animitions we want on certain parts of the UI
        /// </summary>
        private Compositor _compositor = App.CurrentWindow.Compositor;

        /// <summary>
        /// We will need a spring animation to do our scaling, so we need a variable to save it,
        /// We can update the parameters of this animation and reuse it.
        /// </summary>
        private SpringVector3NaturalMotionAnimation _springAnimation;

        /// <summary>
        /// We need a variable to store our dialog so that we can show it multiple times
        /// </summary>
        private ProgramDetailDialog _programDetailDialog;

        /// <summary>
        /// Home screen
        /// </summary>
        public HomePage()
        {
            this.InitializeComponent();

            // Check for new messages sent by Sytavan
            _messageService.RegisterForNewMessage(this, async (recipient, message) =>
            {
                // The message callback may arrive off the UI thread. Creating and showing the
                // dialog is queued onto this page's dispatcher because XAML objects must be
                // touched only on the UI thread.
                DispatcherQueue.TryEnqueue(async () =>
                {
                    // Exceptions inside this queued async lambda cannot reach any caller, so they
                    // are caught and logged here instead.
                    try
                    {
                        // A null Value means there is nothing to show, and the message is not
                        // marked as viewed.
                        Message msg = message.Value;

                        // If we have a message, show it now
                        if (msg != null)
                        {
                            // Create dialog
                            MessageDetailDialog dialog = new MessageDetailDialog(msg);
                            // A ContentDialog in WinUI 3 must have its XamlRoot set before
                            // ShowAsync. Without it, showing the dialog throws.
                            dialog.XamlRoot = this.XamlRoot;

                            // Wait for the user to click a button
                            await dialog.ShowAsync();

                            // If the user wants to learn more, we will open the URL now (in a browser window)
                            if (dialog.LearnMoreNeeded)
                            {
                                // The Uri constructor throws if msg.Link is null or not a valid
                                // absolute URI. That exception jumps to the catch below, which
                                // skips MarkViewedAsync, so the same message can be offered again.
                                await Launcher.LaunchUriAsync(new Uri(msg.Link));
                            }

                            // The user had a chance to see the message, so let's make sure we are not showing this one again on this device
                            await _messageService.MarkViewedAsync(msg);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Error in HomePage.cs showing new message");
                    }
                });
            });
        }

        /// <summary>
        /// Unregister our new message checker
        /// </summary>
        ~HomePage()
        {
            try
            {
                // This runs on the finalizer thread while the page is being collected. Any
                // exception is swallowed, because an exception escaping a finalizer terminates the
                // process.
                _messageService.UnRegisterForNewMessage(this);
            }
            catch
            {
                // Ignore
            }
        }

        /// <summary>
        /// If the terms of use have no been agreed to, show them now
        /// </summary>
        /// <param name="sender">The control we are hooked up to</param>
        /// <param name="e">params</param>
        private async void homePage_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on Loaded rather than in the constructor because XamlRoot is only
            // available once the page is in the visual tree, and the dialog needs it.
            await ApplicationDialogHelper.ShowTermsOfUseIfNeeded(this.XamlRoot);
        }

        /// <summary>
        /// Do actions when item in listview is clicked
        /// </summary>
        /// <param name="sender">The listview cotaining the item</param>
        /// <param name="e">params</param>
        private async void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = e.ClickedItem;

            if (item is ActivityContentItem activityContentItem)
            {
                // A null Id marks the trailing "see more" tile of a category. It opens the full
                // list page instead of a single lesson.
                if (activityContentItem.Id == null)
                {
                    Frame.Navigate(typeof(WorkbookPage));
                }
                else
                {
                    // An item with an Id but no Lesson does nothing when clicked.
                    if (activityContentItem.Lesson != null)
                    {
                        // Navigation happens only when the lesson detail can be obtained.
                        // Otherwise the user sees the no-internet dialog and stays on this page.
                        if (await ViewModel.HasEduLessonDetail(activityContentItem.Lesson))
                        {
                            Frame.Navigate(typeof(LessonStepsPage), activityContentItem.Lesson);
                        }
                        else
                        {
                            await new NoContentDialog
                            {
                                XamlRoot = this.XamlRoot,
                                NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized()
                            }.ShowAsync();
                        }
                    }
                }
            }
            else if (item is FeaturedActivityContentItem featuredActivityContentItem)
            {
                // As with activities, a null Id means the "see more" tile for featured activities.
                if (featuredActivityContentItem.Id == null)
                {
                    Frame.Navigate(typeof(SytavanActivitiesPage));
                }
                else
                {
                    if (featuredActivityContentItem.Lesson != null)
                    {
                        if (await ViewModel.HasEduLessonDetail(featuredActivityContentItem.Lesson))
                        {
                            Frame.Navigate(typeof(LessonStepsPage), featuredActivityContentItem.Lesson);
                        }
                        else
                        {
                            await new NoContentDialog
                            {
                                XamlRoot = this.XamlRoot,
                                NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized()
                            }.ShowAsync();
                        }
                    }
                }
            }
            else if (item is GettingStartedContentItem gettingStartedContentItem)
            {
                // Getting-started items have no "see more" tile, so only Lesson is checked.
                if (gettingStartedContentItem.Lesson != null)
                {
                    if (await ViewModel.HasEduLessonDetail(gettingStartedContentItem.Lesson))
                    {
                        Frame.Navigate(typeof(LessonStepsPage), gettingStartedContentItem.Lesson);
                    }
                    else
                    {
                        await new NoContentDialog
                        {
                            XamlRoot = this.XamlRoot,
                            NoInternetConnectionMessage = "no_internet_connection_message".GetLocalized()
                        }.ShowAsync();
                    }
                }
            }
            else if (e.ClickedItem is ProgramContentItem programContentItem)
            {
                // A null Id opens the full My Programs list.
                if (programContentItem.Id == null)
                {
                    Frame.Navigate(typeof(MyProgramsPage));
                }
                else
                {
                    // Items without ProgramData are ignored, because HandleViewProgram reads
                    // ProgramData.ProgramRequestType.
                    if (programContentItem.ProgramItem?.ProgramData != null)
                    {
                        await HandleProgramItemClick(programContentItem.ProgramType, programContentItem.ProgramItem);
                    }
                }
            }
            else if (e.ClickedItem is FeaturedProgramContentItem featuredProgramContentItem)
            {
                // A null Id opens the full featured programs list.
                if (featuredProgramContentItem.Id == null)
                {
                    Frame.Navigate(typeof(SytavanProgramsPage));
                }
                else
                {
                    if (featuredProgramContentItem.ProgramItem?.ProgramData != null)
                    {
                        await HandleProgramItemClick(featuredProgramContentItem.ProgramType, featuredProgramContentItem.ProgramItem);
                    }
                }
            }
        }

        /// <summary>
        /// Handle interactions with program item
        /// </summary>
        private async Task HandleProgramItemClick(EditorProgramType programType, IContentItem programItem)
        {
            // View and interact with it
            _programDetailDialog = new ProgramDetailDialog(programType, false);
            // A new dialog is built on every click, so no state carries over from a previous
            // click.
            _programDetailDialog.XamlRoot = XamlRoot;
            _programDetailDialog.SetProgramItem(programItem);
            await _programDetailDialog.ShowAsync();

            // If we got a program to view or delete, do that now
            if (_programDetailDialog.ProgramToView != null)
            {
                // View takes precedence. Delete is only considered when no program was chosen for
                // viewing.
                await HandleViewProgram(_programDetailDialog.ProgramToView, programType);
            }
            else if (_programDetailDialog.ProgramToDelete != null)
            {
                await HandleDeleteProgram(_programDetailDialog.ProgramToDelete);
            }
        }

        /// <summary>
        /// Create or Update animation with <paramref name="finalValue"/>
        /// </summary>
        /// <param name="finalValue"></param>
        private void CreateOrUpdateSpringAnimation(float finalValue)
        {
            // Create the animation if we don't have one yet
            if (_springAnimation == null)
            {
                // The animation is created once and shared by every hovered element. Its
                // FinalValue is overwritten on each enter and exit before it starts.
                _springAnimation = _compositor.CreateSpringVector3Animation();
                // "Scale" targets the element's Scale property, so the layout size is unchanged
                // and neighbouring items do not move.
                _springAnimation.Target = "Scale";
            }

            // Update the parameters
            _springAnimation.FinalValue = new Vector3(finalValue);
        }

        /// <summary>
        /// Handle Mouse hover effects
        /// If mouse enters, scale the UI object up slightly
        /// </summary>
        /// <param name="sender">UI Item</param>
        /// <param name="e">params</param>
        private void Element_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // This enlarges the element by 2%. For example, a 240×160 image grows to about
            // 244.8×163.2.
            CreateOrUpdateSpringAnimation(1.02f);

            (sender as UIElement).StartAnimation(_springAnimation);
        }

        /// <summary>
        /// Handle Mouse hover effects
        /// If mouse exits, scale the UI object back to its normal size
        /// </summary>
        /// <param name="sender">UI Item</param>
        /// <param name="e">params</param>
        private void Element_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            // A value of 1 returns the element to its unscaled size with the same spring motion.
            CreateOrUpdateSpringAnimation(1);

            (sender as UIElement).StartAnimation(_springAnimation);
        }

        /// <summary>
        /// Launch the program editor with the specified program
        /// </summary>
        /// <param name="contentItem">Program to open</param>
        public async Task HandleViewProgram(IContentItem contentItem, EditorProgramType programType)
        {
            EduProgramFile programFile = null;
            // Local programs are loaded even offline. Any other request type is attempted only
            // when internet is available, so programFile stays null when offline.
            if (contentItem.ProgramData.ProgramRequestType == ProgramRequestType.LOCAL || NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                programFile = await ViewModel.GetProgramFile(contentItem.Id);
            }

            // A null file comes from being offline or from GetProgramFile returning null. Both
            // cases show the login-required message.
            if (programFile is not null)
            {
                Frame.Navigate(typeof(EditorsPage), new EditorProgram()
                {
                    ProgramType = programType,
                    ProgramFile = programFile != null ? new EditorProgramFile(programFile) : null
                });
            }
            else
            {
                await new NoContentDialog
                {
                    XamlRoot = this.XamlRoot,
                    NoInternetConnectionMessage = "you_must_be_logged_in_to_interact_with_programs".GetLocalized()
                }.ShowAsync();
            }
        }

        /// <summary>
        /// Delete the specified program from the system
        /// </summary>
        /// <param name="contentItem">Program to delete</param>
        public async Task HandleDeleteProgram(IContentItem contentItem)
        {
            // The page waits for the view model to finish deleting and does not refresh any list
            // itself.
            await ViewModel.DeleteProgram(contentItem);
        }

        /// <summary>
        /// Close the getting started section
        /// </summary>
        /// <param name="sender">Button that invokes this method</param>
        /// <param name="e">params</param>
        private void CloseSection_Click(object sender, RoutedEventArgs e)
        {
            // This turns off the getting-started section through the view model. The button's
            // visibility comes from the category's ShowCloseButton.
            ViewModel.SetGettingStartedEnabled(false);
        }
    }
}
