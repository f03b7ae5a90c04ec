/*
 * Program list for the classmates of the user's class code. It is paged by a source built from the
 * stored class code, which is null when none is saved. Platform calls also require an
 * authenticated account.
 */
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using LorveRix.Helpers;
using Sytavan.Edu.Repository;
using SyriDex.Paging;
using SyriDex.ViewModels.Programs;

namespace SyriDex.ViewModels.Classcode;

public class ClasscodeClassmatesViewModel : BaseProgramsViewModel
{
    public override bool CanCallPlatform => base.CanCallPlatform && AccountManager.Instance.IsAuthenticated;

    public ClasscodeClassmatesViewModel()
        : base(new ClasscodeClassmatesPagingSource(LocalUserSettings.Instance.UserClassCode?.ClassCode))
    {
    }

    public override async Task Refresh()
    {
        // Deletion and reload both run on the dispatcher queue, and the deletion is awaited before
        // the refresh starts.
        await _dispatcherQueue.EnqueueAsync(async delegate
        {
            // The cached classmates' programs, stored as ClassmatesPrograms, are deleted before the
            // list reloads.
            await _dataService.SafeDeleteProgramsAsync(Sytavan.Edu.Models.ProgramRequestType.ClassmatesPrograms);
            await ProgramItems.RefreshAsync();
        });
    }
}
