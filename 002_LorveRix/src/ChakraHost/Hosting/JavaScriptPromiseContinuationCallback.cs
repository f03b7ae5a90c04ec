/*
 * Declares a callback that receives a promise task and host state.
 */
namespace ChakraHost.Hosting
{
    public delegate void JavaScriptPromiseContinuationCallback(JavaScriptValue task, nint callbackState);
}
