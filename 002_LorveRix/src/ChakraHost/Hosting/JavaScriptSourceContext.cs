namespace ChakraHost.Hosting
{
    /// <summary>
    /// A cookie the host gives with each script to tell its sources apart.
    /// </summary>
    public struct JavaScriptSourceContext
    {
        private readonly nint context;

        private JavaScriptSourceContext(nint context)
        {
            this.context = context;
        }

        public static JavaScriptSourceContext FromIntPtr(nint cookie)
        {
            return new JavaScriptSourceContext(cookie);
        }

        public static JavaScriptSourceContext operator ++(JavaScriptSourceContext context)
        {
            return new JavaScriptSourceContext(context.context + 1);
        }
    }
}
