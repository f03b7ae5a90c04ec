using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using SyriDex.Paging;
using System.Threading.Tasks;
using Debug = System.Diagnostics.Debug;

namespace SyriDex.ViewModels.Programs
{
    /// <summary>
    /// List of the user's own programs; shares its collection with the data service so other code
    /// can update it.
    /// </summary>
    public class MyProgramViewModel : BaseProgramsViewModel
    {
        public MyProgramViewModel() : base(new MyProgramsPagingSource())
        {
            _dataService.ProgramItems = ProgramItems;
        }
        /// <summary>
        /// Calling the platform also needs a signed-in user, so a signed-out user sees the
        /// no-connection message on an empty list.
        /// </summary>
        public override bool CanCallPlatform => base.CanCallPlatform && AccountManager.Instance.IsAuthenticated;

        public override async Task Refresh()
        {
            // Runs on the UI thread because the collection is bound to the view and refreshed
            // here.
            await _dispatcherQueue.EnqueueAsync(async () =>
            {
                // Remove them locally first so that the IncrementalLoadingCollection 
                // returns the items from the local db instead of querying the remote api.
                await _dataService.SafeDeleteProgramsAsync(ProgramRequestType.MyPrograms);

                await ProgramItems.RefreshAsync();
            });
        }
    }
}
