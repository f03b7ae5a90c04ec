/*
 * Declares a callback that receives a script value and host state before collection.
 */
namespace ChakraHost.Hosting
{
    public delegate void JavaScriptObjectBeforeCollectCallback(JavaScriptValue reference, nint callbackState);
}
