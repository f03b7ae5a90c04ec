/*
 * Declares a callback that returns a bool and supplies script text through an out parameter.
 */
namespace ChakraHost.Hosting
{
    public delegate bool JavaScriptSerializedScriptLoadSourceCallback(JavaScriptSourceContext sourceContext, out string scriptBuffer);
}
