namespace SyriDex.Models
{
    /// <summary>
    /// A card of the sample programs.
    /// </summary>
    public class SytavanProgramItem : ProgramItem
    {
    }
}
