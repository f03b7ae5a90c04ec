/*
 * Declares a callback that receives a source context and returns nothing.
 */
namespace ChakraHost.Hosting
{
    public delegate void JavaScriptSerializedScriptUnloadCallback(JavaScriptSourceContext sourceContext);
}
