/*
 * Names the runtime versions, with explicit values; VersionEdge is minus one, not the next number.
 */
namespace ChakraHost.Hosting
{
    public enum JavaScriptRuntimeVersion
    {
        Version10 = 0,
        Version11 = 1,
        VersionEdge = -1
    }
}
