/*
 * Lists the three memory event kinds: allocate, free and failure.
 */
namespace ChakraHost.Hosting
{
    public enum JavaScriptMemoryEventType
    {
        Allocate,
        Free,
        Failure
    }
}
