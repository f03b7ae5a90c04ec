namespace ChakraHost.Hosting
{
    /// <summary>
    /// The engine itself failed, e.g. ran out of memory.
    /// </summary>
    public sealed class JavaScriptEngineException : JavaScriptException
    {
        public JavaScriptEngineException(JavaScriptErrorCode code, string message = null)
            : base(code, message)
        {
        }
    }
}
