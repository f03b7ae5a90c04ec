namespace SyriDex.Models
{
    /// <summary>
    /// A card of the user's own (or a classmate's or teacher's) programs.
    /// </summary>
    public class MyProgramItem : ProgramItem
    {
    }
}
