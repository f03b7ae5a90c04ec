/*
 * Declares a finalize callback that receives only one native data pointer.
 */
namespace ChakraHost.Hosting
{
    public delegate void JavaScriptObjectFinalizeCallback(nint data);
}
