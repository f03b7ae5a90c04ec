/*
 * Lists the platform's programs from SytavanProgramsPagingSource. Refresh deletes every stored row
 * of the SytavanPrograms request type, then reloads the collection.
 */
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Paging;
using System.Threading.Tasks;

namespace SyriDex.ViewModels.Programs
{
    public class SytavanProgramViewModel : BaseProgramsViewModel
    {
        public SytavanProgramViewModel() : base(new SytavanProgramsPagingSource())
        {
        }

        public override async Task Refresh()
        {
            await SytavanEduRepository.Instance.Programs.DeleteAllAsync(ProgramRequestType.SytavanPrograms);
            await ProgramItems.RefreshAsync();
        }
    }
}
