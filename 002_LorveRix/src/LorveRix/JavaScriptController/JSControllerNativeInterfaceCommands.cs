/*
 * Declares three command values, numbered 0 to 2 by declaration order.
 */
namespace LorveRix.JavaScriptController
{
    public enum JSControllerNativeInterfaceCommands
    {
        OnLoaded,
        OnStarted,
        ProgramExit
    }
}
