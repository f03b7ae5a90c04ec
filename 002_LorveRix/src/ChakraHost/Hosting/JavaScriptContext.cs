namespace ChakraHost.Hosting
{
    /// <summary>
    /// A script context of a runtime: its own global object. A thread runs script only in the
    /// context made current on it with JsSetCurrentContext.
    /// </summary>
    public struct JavaScriptContext
    {
        internal readonly nint reference;

        internal JavaScriptContext(nint reference)
        {
            this.reference = reference;
        }

        public static JavaScriptContext Invalid
        {
            get { return new JavaScriptContext(0); }
        }
    }
}
