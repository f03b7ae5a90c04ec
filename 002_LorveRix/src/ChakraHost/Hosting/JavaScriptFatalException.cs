namespace ChakraHost.Hosting
{
    /// <summary>
    /// The engine is in a state it cannot go on from.
    /// </summary>
    public sealed class JavaScriptFatalException : JavaScriptException
    {
        public JavaScriptFatalException(JavaScriptErrorCode code, string message = null)
            : base(code, message)
        {
        }
    }
}
