/*
 * Adds nothing to ProgramItem; it only gives class-code programs their own type.
 */
namespace SyriDex.Models
{
    public class ClasscodeProgramItem : ProgramItem
    {
    }
}
