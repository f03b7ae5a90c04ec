/*
 * Shows one program item in a modal dialog and lets the user view, delete, download, edit or copy
 * it. The caller builds the dialog with the program's category, passes the item through
 * SetProgramItem, and after the dialog closes reads ProgramToView or ProgramToDelete to learn
 * which action ended it. Each handler that sets one of the two clears the other, so at most one is
 * non-null. Inside the dialog, the view model switches between the main, confirm-delete, edit,
 * copy and error panels. Download and copy first fetch the program file from its URL when it is
 * not already loaded.
 */
#nullable enable

using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LorveRix.EduAnalytics;
using Sytavan.Edu.Models;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.Programs;
using Windows.Foundation;
using Windows.Storage;

namespace SyriDex.Dialogs;

public sealed partial class ProgramDetailDialog : ContentDialogBase
{
    private EditorProgramType _programType;
    public IContentItem? ProgramToView { get; private set; }
    public IContentItem? ProgramToDelete { get; private set; }

    private ProgramDetailViewModel ViewModel = new();

    public ProgramDetailDialog(EditorProgramType programType, bool isSytavanProgram = false) : base(null, true)
    {
        InitializeComponent();
        _programType = programType;
        // Both items start collapsed so that only the MY_PROGRAM branch reveals them; sample and
        // explore programs set the Sytavan status flag instead, and any other type gets neither
        // flag.
        EditMenuItem.Visibility = Visibility.Collapsed;
        DeleteMenuItem.Visibility = Visibility.Collapsed;

        if (_programType == EditorProgramType.MY_PROGRAM)
        {
            EditMenuItem.Visibility = Visibility.Visible;
            DeleteMenuItem.Visibility = Visibility.Visible;
            ViewModel.MyProgramStatusDetail = true;
        }
        else if (_programType == EditorProgramType.SAMPLE_PROGRAM 
            || _programType == EditorProgramType.EXPLORE_PROGRAM)
        {
            ViewModel.SytavanProgramStatusDetail = true;
        }

        ViewModel.IsSytavanProgram = isSytavanProgram;
    }

    /// <summary>
    /// Must be called before any click handler runs, since they all read ViewModel.ProgramItem.
    /// </summary>
    public void SetProgramItem(IContentItem programItem)
    {
        ViewModel.SetProgramItem(programItem);
    }

    private void ViewProgramButton_Click(object sender, RoutedEventArgs e)
    {
        // Recording the view choice and clearing the delete choice lets the caller see exactly one
        // outcome.
        ProgramToView = ViewModel.ProgramItem;
        ProgramToDelete = null;
        Dismiss();
    }

    private void DeleteProgram_Clicked(object sender, RoutedEventArgs e)
    {
        // Only switches to the confirmation panel; the item is recorded for deletion in
        // DeleteProgramConfirmed_Click.
        ViewModel.ShowConfirmDelete();
    }

    private async void DownloadProgram_Click(object sender, RoutedEventArgs e)
    {
        var programFile = ViewModel.ProgramItem.ProgramData.ProgramFile;
        // A loaded program already carries ProgramFile; one known only by URL is fetched here, and
        // the result is not stored back on the item.
        if (programFile == null && !string.IsNullOrEmpty(ViewModel.ProgramItem.ProgramData.ProgramUrl))
        {
            programFile =  await ViewModel.DownloadAndOpenProgramFromUrl(ViewModel.ProgramItem.ProgramData);
        }
        
        if (programFile != null)
        {
            var pickerHelper = new FileSavePickerHelper();
            var name = ViewModel.ProgramItem?.Title ?? "";
            // The picker opens in Downloads, suggests the title as the file name (empty when there
            // is no title) and allows only the .lab extension.
            StorageFile file = await pickerHelper.PickSaveFileAsync(Windows.Storage.Pickers.PickerLocationId.Downloads, name, new[] { ".lab" });
            // A null file means the user cancelled the picker, so nothing is written and the panel
            // stays as it is.
            if (file != null)
            {
                //track analytics
                AnalyticsService.Instance.Track(new AnalyticsEvent{EventName = "download program"});
                // DeferUpdates holds back updates to the file until CompleteUpdatesAsync; any
                // status other than Complete is shown as an error.
                CachedFileManager.DeferUpdates(file);
                // The saved file holds the program serialized as JSON text.
                await FileIO.WriteTextAsync(file, programFile.ToJson());
                var status = await CachedFileManager.CompleteUpdatesAsync(file);
                if (status == Windows.Storage.Provider.FileUpdateStatus.Complete)
                {
                    ViewModel.ShowMain();
                }
                else
                {
                    errorText.Text = "Error downloading file, program file error";
                    ViewModel.ShowError();
                }
            }

            file = null;
        }
        else
        {
            errorText.Text = "Error downloading file, program file error";
            ViewModel.ShowError();
        }
    }

    private void CancelMessage_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.ShowMain();
    }

    private void DeleteProgramConfirmed_Click(object sender, RoutedEventArgs e)
    {
        // This is the second step of deletion: the caller removes the item after the dialog is
        // dismissed.
        ProgramToDelete = ViewModel.ProgramItem;
        ProgramToView = null;
        Dismiss();
    }

    private void EditButton_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.ShowEditProgram();
        // When there is no item, no data, or an empty robot list, the selector keeps whatever
        // selection it already has.
        if (ViewModel.ProgramItem?.ProgramData?.EduRobots?.Count > 0)
        {
            var robots = ProgramRobot.GetProgramRobots(ViewModel.ProgramItem.ProgramData.EduRobots);
            robotSelectionControl.SetSelectedRobotTypes(robots);
        }
    }

    private void Back_Tapped(object sender, TappedRoutedEventArgs e)
    {
        Dismiss();
    }

    private void More_Click(object sender, RoutedEventArgs e)
    {
        commandBar.ShowAt(commandBarImage);
    }

    private async void SaveProgram_Click(object sender, RoutedEventArgs e)
    {
        var saveFailed = false;
        try
        {
            // The loading flag is set on the UI thread before the save is awaited, so the spinner
            // appears while the save runs.
            await DispatcherQueue.EnqueueAsync(() =>
            {
                ViewModel.IsLoading = true;
            });
            var robotTypes = robotSelectionControl.SelectedItems;
            await ViewModel.SaveProgram(textTitle.Text, textDescription.Text, robotTypes);
        }
        catch (Exception)
        {
            // The exception is swallowed; the finally block still clears the spinner and returns
            // to the main panel.
            saveFailed = true;
        }
        finally
        {
            await DispatcherQueue.EnqueueAsync(() => { ViewModel.IsLoading = false; });
            ViewModel.ShowMain();
        }

        // The error panel is shown after the finally block, so it replaces the main panel that was
        // just restored.
        if (saveFailed)
        {
            errorText.Text = "Error saving program";
            ViewModel.ShowError();
        }
    }

    private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.ShowCopyProgram();
    }

    private async void CopyProgram_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.IsLoading = true;
        if (ViewModel.ProgramItem.ProgramData.ProgramFile == null)
        {
            // Unlike the download handler, the fetched file is stored on the item, so later copies
            // and downloads reuse it.
            ViewModel.ProgramItem.ProgramData.ProgramFile = await ViewModel.DownloadAndOpenProgramFromUrl(ViewModel.ProgramItem.ProgramData);
        }
        
        if (ViewModel.ProgramItem.ProgramData.ProgramFile != null)
        {
            try
            {
                await ViewModel.CopyProgram(copyTextTitle.Text);
            }
            catch (Exception)
            {
                // Saving the copy failed, as in SaveProgram_Click; the error replaces the spinner.
                ViewModel.IsLoading = false;
                errorText.Text = "Error copying program";
                ViewModel.ShowError();
                return;
            }
            ViewModel.IsLoading = false;
            ViewModel.ShowMain();
            CopyProgramNotification.Show("program_copied".GetLocalized("Resources"),2000);
        }
        else
        {
            ViewModel.IsLoading = false;
            errorText.Text = "Error downloading file, program file error";
            ViewModel.ShowError();
        }
    }
}
