/*
 * Runs the dialog for starting a program: the user names it, picks a type, language and robots, or
 * loads an existing .lab file instead. The click handlers copy control state into the shared view
 * model, and most UI changes are queued on the dispatcher. Opening a file shows a message panel,
 * and the name box and dialog buttons stay disabled until that panel's Cancel, or the error
 * panel's OK, restores them. After the dialog closes, GetProgram returns the loaded file or saves
 * a new program from the view model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.Edu.Models;
using Windows.Storage;
using Windows.Storage.Pickers;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using System.Security.Cryptography;
using LorveRix.Helpers;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace SyriDex.Dialogs
{
    public sealed partial class CreateProgramDialog : ContentDialogBase
    {
        /// <summary>
        /// Flipped by each hyperlink click; it starts false, so the first click passes true to
        /// ShowRobots.
        /// </summary>
        private bool _isExpended;

        public CreateProgramViewModel ViewModel { get; set; } = new CreateProgramViewModel();
        public CreateProgramDialog() : base(null, true)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name goes straight to the view model, while type and language are set on the child
        /// controls, because CreateProgram_Click reads those selections back from the controls.
        /// </summary>
        public void SetDefaults(ProgramType programType, ProgramLanguageHelperItem programLanguage, string programName)
        {
            ViewModel.ProgramName = programName;
            programTypeSelectionControl.SetSelectedProgramType(programType);
            programLanguageControl.SetSelectedLanguageType(programLanguage);
        }
        private void CreateProgram_Click(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // With an empty text box the view model name is kept, except that a name containing
            // the localized placeholder, such as the placeholder plus a suffix, is reset to the
            // bare placeholder.
            if (string.IsNullOrEmpty(programNameText.Text))
            {
                if (ViewModel.ProgramName.Contains("untitled_program".GetLocalized()))
                {
                    ViewModel.ProgramName = "untitled_program".GetLocalized();
                }
            }
            else
            {
                ViewModel.ProgramName = programNameText.Text;
            }


            ViewModel.ProgramType = programTypeSelectionControl.SelectedProgramType;
            ViewModel.Language = programLanguageControl.SelectedProgramLanguage;

            // Saves the chosen language as the user's preferred one.
            LocalUserSettings.Instance.SetPreferredLanguage(ViewModel.Language.ProgramLanguage);

        }
        private void Cancel_Click(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
        }

        private async void Hyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                _isExpended = !_isExpended;
                ViewModel.ShowRobots(_isExpended);
            });
        }

        private async void selectedRobotList_ItemClick(object sender, ItemClickEventArgs e)
        {
            await DispatcherQueue.EnqueueAsync(() =>
        {
            // The cast yields null for any item that is not a ProgramRobot; this list passes
            // false, the available list passes true.
            ViewModel.UpdateRobotType(e.ClickedItem as ProgramRobot, false);
        });
        }

        private async void availableRobotList_ItemClick(object sender, ItemClickEventArgs e)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.UpdateRobotType(e.ClickedItem as ProgramRobot, true);
            });
        }

        private async void OpenLabFileButton_Click(object sender, RoutedEventArgs e)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowMessageDialog = true;
                EnableControls(false);
            });
        }

        private async void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Limited to .lab files and starting at the desktop; a null result means no file was
            // chosen, and the message panel stays open.
            var pickResult = await new FilePickerHelper().PickSingleFileAsync(PickerLocationId.Desktop, new string[] { ".lab" });

            if (pickResult is not null)
            {
                LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent
                {
                    EventName = "open program",
                });
                await DispatcherQueue.EnqueueAsync(async () =>
                {
                    ViewModel.ShowMessageDialog = false;
                    // A null result keeps the dialog open and shows the error panel, with controls
                    // still disabled until OkErrorButton_Click.
                    ViewModel.ProgramFile = await ViewModel.CreateProgramFromFile(pickResult);
                    if (ViewModel.ProgramFile != null)
                    {
                        Dismiss();
                    }
                    else
                    {
                        ViewModel.ShowErrorDialog = true;
                    }
                });
            }

        }


        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowMessageDialog = false;
                EnableControls(true);
            });
        }

        private async void OkErrorButton_Click(object sender, RoutedEventArgs e)
        {
            await DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.ShowMessageDialog = false;
                ViewModel.ShowErrorDialog = false;
                EnableControls(true);
            });
        }

        private void EnableControls(bool enabled)
        {
            // The primary button is shown only when controls are being re-enabled and at least one
            // robot is selected; disabling always hides it.
            if (enabled && ViewModel.SelectedRobotTypes.Any())
            {
                ViewModel.ShowPrimaryButton = true;
            }
            else
            {
                ViewModel.ShowPrimaryButton = false;
            }

            ViewModel.ShowSecondaryButton = enabled;
            programNameText.IsEnabled = enabled;
        }

        /// <summary>
        /// Call after the dialog closes: a file loaded from disk wins, otherwise SaveProgram builds
        /// one from the view model.
        /// </summary>
        public async Task<EduProgramFile?> GetProgram()
        {
            if (ViewModel.ProgramFile is null)
            {
                return await ViewModel.SaveProgram();
            }
            else
            {
                return ViewModel.ProgramFile;
            }
        }

        private void programTypeSelectionControl_ProgramTypeSelected(object sender, Models.ProgramTypeEventArgs e)
        {
            // Not awaited, so the language section updates after this handler has already
            // returned.
            DispatcherQueue.EnqueueAsync(() =>
            {
                // Only show the language options if the selected program type matches one canvas type
                ViewModel.ShowProgramLanguageSection = e.CanvasType is EduCanvasType.TEXT;
            });
        }
    }
}
