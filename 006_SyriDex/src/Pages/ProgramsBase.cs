/*
 * Shared code-behind for pages that list programs, where each subclass supplies the program type,
 * the default data-manipulation type and the view model stored in BaseViewModel. Opening a program
 * resolves its file from the item or by downloading it from its URL, then navigates the frame to
 * EditorsPage with an EditorProgram wrapping that file. If no file is resolved, a NoContentDialog
 * is shown instead. The details dialog runs on the dispatcher queue and sends the user's choice to
 * the view or delete handler. BaseViewModel must be assigned before any handler runs, since
 * refresh, query, delete and download calls all go through it.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Programs;
using System;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Connectivity;

namespace SyriDex.Pages
{
    public abstract class ProgramsBase : ContentPageBase
    {
        /// <summary>
        /// View model shared by all handlers here; subclasses assign it, and it is dereferenced
        /// without a null check.
        /// </summary>
        protected BaseProgramsViewModel BaseViewModel;

        protected abstract EditorProgramType ProgramType { get; }
        protected abstract DataManipulationType DefaultDataManipulationType { get; }

        /// <summary>
        /// Opens the item in the editor when a program file can be obtained, otherwise shows a
        /// message dialog.
        /// </summary>
        protected async Task HandleViewProgram(IContentItem contentItem)
        {
            EduProgramFile eduProgramFile = null;

            // A file is only looked up for offline requests or when internet is available; in any
            // other case eduProgramFile stays null and the dialog branch runs.
            if (contentItem.ProgramData.ProgramRequestType == ProgramRequestType.OFFLINE ||
                NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                // An already loaded file takes precedence over the URL, so nothing is downloaded
                // for it.
                if (contentItem?.ProgramData.ProgramFile is not null)
                {
                    eduProgramFile = contentItem.ProgramData.ProgramFile;
                }
                else if (!string.IsNullOrEmpty(contentItem.ProgramData.ProgramUrl))
                {
                    //only load the program when requesting it, not when showing in list.
                    eduProgramFile =
                        await BaseViewModel.DownloadAndOpenProgramFromUrl(contentItem.ProgramData);
                }
            }

            // Null here covers both a failed lookup and an item with neither a file nor a URL.
            if (eduProgramFile is not null)
            {
                Frame.Navigate(typeof(EditorsPage),
                    new EditorProgram
                    {
                        ProgramType = ProgramType,
                        ProgramFile = eduProgramFile is null ? null : new EditorProgramFile(eduProgramFile)
                    });
            }
            else
            {
                //show login message
                var contentDialog = new NoContentDialog
                {
                    XamlRoot = XamlRoot,
                    NoInternetConnectionMessage = "you_must_be_logged_in_to_interact_with_programs".GetLocalized("Resources")
                };


                await contentDialog.ShowAsync();
            }
        }

        protected async Task HandleDeleteProgram(IContentItem contentItem)
        {
            await BaseViewModel.DeleteProgram(contentItem);
        }

        /// <summary>
        /// isSytavanProgram is passed straight to the dialog's constructor, and ProgramType comes
        /// from the subclass.
        /// </summary>
        protected async Task ShowProgramDetailsDialog(IContentItem contentItem, bool isSytavanProgram = false)
        {
            // The dialog is created and shown inside the dispatcher queue so it runs on the UI
            // thread.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                try
                {
                    ProgramDetailDialog contentDialog = new ProgramDetailDialog(ProgramType, isSytavanProgram);
                    contentDialog.XamlRoot = XamlRoot;

                    contentDialog.SetProgramItem(contentItem);

                    await contentDialog.ShowAsync();

                    // If both outcomes were set, viewing wins and delete is skipped.
                    if (contentDialog.ProgramToView != null)
                    {
                        await HandleViewProgram(contentDialog.ProgramToView);
                    }
                    else if (contentDialog.ProgramToDelete != null)
                    {
                        await HandleDeleteProgram(contentDialog.ProgramToDelete);
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and swallowed, so the awaited task still completes
                    // normally for callers.
                    Logger.Instance.Error(e, "Error in ProgramBase with ProgramDetailDialog");
                }
            });
        }

        protected async Task ShowCreateProgramDialog()
        {
            try
            {
                //default language
                var defaultLanguage = LocalUserSettings.Instance.PreferredLanguage == ProgramLanguage.Python
                    ? ProgramLanguageHelper.PYTHON
                    : ProgramLanguageHelper.JAVASCRIPT;

                var contentDialog = new CreateProgramDialog();
                contentDialog.XamlRoot = XamlRoot;

                contentDialog.SetDefaults(ProgramTypeHelper.BLOCKS, defaultLanguage, "untitled_program".GetLocalized("Resources"));

                await contentDialog.ShowAsync();

                // A null result, such as a cancelled dialog, leaves the page where it is.
                var program = await contentDialog.GetProgram();

                if (program != null)
                {
                    // New programs always open as USER_PROGRAM, whatever this page's own
                    // ProgramType is.
                    Frame.Navigate(typeof(EditorsPage),
                        new EditorProgram
                        {
                            ProgramType = EditorProgramType.USER_PROGRAM,
                            ProgramFile = new EditorProgramFile(program)
                        });
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Error in ProgramBase with CreatePropgramDialog");
            }
        }

        /// <summary>
        /// Being async void, any exception from Refresh is not observed by the event's raiser.
        /// </summary>
        protected async void RefreshClicked(object sender, EventArgs e)
        {
            await BaseViewModel.Refresh();
        }

        protected void ItemRightClicked(object sender, EventArgs e)
        {

        }

        protected void QuerySubmitted(object sender, EventArgs e)
        {
            // Events with other argument types are ignored; matching ones are tagged with this
            // page's default data type.
            if (e is QuerySubmittedEventArgs args)
            {
                BaseViewModel.QuerySubmitted(new DataQuery()
                {
                    DataType = DefaultDataManipulationType,
                    DataManipulation = args.Manipulation
                });
            }
        }
    }
}
