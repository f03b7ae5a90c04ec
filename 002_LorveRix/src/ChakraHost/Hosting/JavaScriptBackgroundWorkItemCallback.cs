namespace ChakraHost.Hosting
{
    /// <summary>
    /// Background work the runtime hands to a thread service; callbackData is the runtime's.
    /// </summary>
    public delegate void JavaScriptBackgroundWorkItemCallback(nint callbackData);
}
