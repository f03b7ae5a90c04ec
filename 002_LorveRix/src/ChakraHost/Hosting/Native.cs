namespace ChakraHost.Hosting
{
    /// <summary>
    /// The engine's Js* functions (the rest of this class, where the engine is bound in) and the
    /// wrapper's translation of their error codes into exceptions.
    /// </summary>
    public static partial class Native
    {
        /// <summary>
        /// A script error is taken out of the engine here, so the engine can run script again.
        /// </summary>
        internal static void ThrowIfError(JavaScriptErrorCode error)
        {
            if (error == JavaScriptErrorCode.NoError)
            {
                return;
            }

            if ((JavaScriptErrorCode)((uint)error & 0xFFFF0000) == JavaScriptErrorCode.CategoryScript)
            {
                JsGetAndClearException(out JavaScriptValue errorObject);
                throw new JavaScriptScriptException(error, errorObject);
            }
            throw new JavaScriptException(error);
        }
    }
}
