namespace ChakraHost.Hosting
{
    /// <summary>
    /// A runtime: the heap and execution state its contexts share, used by one thread at a time.
    /// </summary>
    public struct JavaScriptRuntime
    {
        internal readonly nint handle;

        internal JavaScriptRuntime(nint handle)
        {
            this.handle = handle;
        }
    }
}
