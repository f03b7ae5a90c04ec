/*
 * Declares a callback that is given a background work item and its data, and returns a bool.
 */
namespace ChakraHost.Hosting
{
    public delegate bool JavaScriptThreadServiceCallback(JavaScriptBackgroundWorkItemCallback callbackFunction, nint callbackData);
}
