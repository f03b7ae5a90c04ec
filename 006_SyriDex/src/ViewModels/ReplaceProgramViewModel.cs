/*
 * Loads the user's own programs into a bindable list and decides whether picking a program for a
 * challenge should show a review warning. The constructor starts loading on a worker thread, but
 * the list is changed only through the dispatcher queue captured when the object is built, so the
 * object must be created on the UI thread the bound view uses. ContentItemClicked looks up the
 * challenge by id and sets the warning flag and its localized text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

using Microsoft.UI.Dispatching;

using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Sql;

using LorveRix.Extensions;

using SyriDex.Models;

using System.Collections.ObjectModel;
using Windows.Storage;

using static System.Net.Mime.MediaTypeNames;

namespace SyriDex.ViewModels;

public class ReplaceProgramViewModel : ObservableObject
{
    private bool _showPrivateProgramWarning = false;
    public bool ShowPrivateProgramWarning
    {
        get => _showPrivateProgramWarning;
        set => SetProperty(ref _showPrivateProgramWarning, value);
    }
    private string _privateProgramWarningText = "";
    public string PrivateProgramWarningText
    {
        get => _privateProgramWarningText;
        set => SetProperty(ref _privateProgramWarningText, value);
    }

    /// <summary>
    /// Captured from the constructing thread; InitializationAsync relies on it to change
    /// ProgramItems on that thread.
    /// </summary>
    private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    private DataQuery _defaultQuery = new()
    { 
        DataType = DataManipulationType.MY_PROGRAMS,
        DataManipulation = new()
    };
    public ObservableCollection<IContentItem> ProgramItems = new ObservableCollection<IContentItem>();

    public ReplaceProgramViewModel()
    {
        // Errors from the load are handed to HandleContinue with this label instead of reaching
        // the caller.
        Task.Run(InitializationAsync)
            .ContinueWith(t => { t.HandleContinue("ReplaceProgramViewModel.InitializationAsync error", true); }); ;
    }

    private async Task InitializationAsync()
    {
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            ProgramItems.Clear();
            // Asks for every item from offset 0 with int.MaxValue as the count, so the list is not
            // paged. An unsuccessful response leaves the list empty because it was already
            // cleared.
            var programsResponse = await SytavanEduRepository.Instance.Programs.GetMyProgramsAsync(_defaultQuery, 0, int.MaxValue);
            if (programsResponse.IsSuccessful == true)
            {
                foreach (var program in programsResponse.Items)
                {
                    ProgramItems.Add(new Models.MyProgramItem { ProgramData = program });
                }
            }
        });
    }

    public async Task ContentItemClicked(IContentItem contentItem, long cwistId)
    {
        //We want to check if the Challenge this is related to is self-assigned, but don't not rely on Program.IsSelfAssigned property.
        //That property tells us if the student created the program themselves, but doesn't tell us if this is an assigned Challenge.
        var matchingChallenge = await SytavanEduRepository.Instance.Activities.GetChallengeAsync(cwistId);
        // A missing challenge (null) is treated the same as one that is not self-assigned, so both
        // show the warning. A self-assigned challenge leaves the current flag and text unchanged.
        if (matchingChallenge?.IsSelfAssigned != true)
        {
            //Show the warning instead of using this one
            PrivateProgramWarningText = "your_instructor_will_review_this_program".GetLocalized();
            ShowPrivateProgramWarning = true;
        }
    }
}
