namespace ChakraHost.Hosting
{
    /// <remarks>Returns false to deny or abort allocation</remarks>
    public delegate bool JavaScriptMemoryAllocationCallback(nint callbackState, JavaScriptMemoryEventType allocationEvent, nuint allocationSize);
}
