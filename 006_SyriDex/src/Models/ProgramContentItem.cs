namespace SyriDex.Models
{
    /// <summary>
    /// A card of the user's recent programs on the home feed.
    /// </summary>
    public class ProgramContentItem : FeaturedProgramContentItem
    {
    }
}
