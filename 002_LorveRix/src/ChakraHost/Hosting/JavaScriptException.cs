namespace ChakraHost.Hosting
{
    /// <summary>
    /// Thrown by the wrapper members when a Js* call fails; ErrorCode is what the call returned.
    /// </summary>
    public class JavaScriptException : Exception
    {
        public JavaScriptException(JavaScriptErrorCode code, string message = null)
            : base(message ?? code.ToString())
        {
            ErrorCode = code;
        }

        public JavaScriptErrorCode ErrorCode { get; }
    }
}
