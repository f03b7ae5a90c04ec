namespace ChakraHost.Hosting
{
    /// <summary>
    /// The script threw; Error is the thrown value, already taken out of the engine.
    /// </summary>
    public sealed class JavaScriptScriptException : JavaScriptException
    {
        public JavaScriptScriptException(JavaScriptErrorCode code, JavaScriptValue error, string message = null)
            : base(code, message)
        {
            Error = error;
        }

        public JavaScriptValue Error { get; }
    }
}
