/*
 * Program list for the teachers of the user's class code, paged by a source built from the stored
 * class code, which may be null. Platform calls also require a signed-in account.
 */
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using LorveRix.Helpers;
using Sytavan.Edu.Repository;
using SyriDex.Paging;
using SyriDex.ViewModels.Programs;

namespace SyriDex.ViewModels.Classcode;

public class ClasscodeTeachersViewModel : BaseProgramsViewModel
{
    public override bool CanCallPlatform => base.CanCallPlatform && AccountManager.Instance.IsAuthenticated;

    public ClasscodeTeachersViewModel()
        : base(new ClasscodeTeachersPagingSource(LocalUserSettings.Instance.UserClassCode?.ClassCode))
    {
    }

    public override async Task Refresh()
    {
        // Deletion and reload run in order on the dispatcher queue.
        await _dispatcherQueue.EnqueueAsync(async delegate
        {
            // The cached teachers' programs, stored as FromClasscode, are deleted before the list
            // reloads.
            await _dataService.SafeDeleteProgramsAsync(Sytavan.Edu.Models.ProgramRequestType.FromClasscode);
            await ProgramItems.RefreshAsync();
        });
    }
}
