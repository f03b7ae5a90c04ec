namespace ChakraHost.Hosting
{
    /// <summary>
    /// The host used the engine wrongly: a bad argument, no current context, a value of the wrong type.
    /// </summary>
    public sealed class JavaScriptUsageException : JavaScriptException
    {
        public JavaScriptUsageException(JavaScriptErrorCode code, string message = null)
            : base(code, message)
        {
        }
    }
}
