/*
 * Picks between two stats environments; Production is zero, so unset means Production.
 */
namespace ElbeVia.Enums
{
    public enum StatsEnvironment
    {
        Production = 0,
        Staging = 1
    }
}
