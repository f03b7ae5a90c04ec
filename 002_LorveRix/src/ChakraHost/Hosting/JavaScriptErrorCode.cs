namespace ChakraHost.Hosting
{
    /// <summary>
    /// What a Js* call returns. The high word is the category: usage (the host's mistake),
    /// engine, script (the script threw, failed to compile or was stopped) or fatal.
    /// </summary>
    public enum JavaScriptErrorCode : uint
    {
        NoError = 0,
        CategoryUsage = 0x10000,
        InvalidArgument,
        NullArgument,
        NoCurrentContext,
        InExceptionState,
        NotImplemented,
        WrongThread,
        RuntimeInUse,
        BadSerializedScript,
        InDisabledState,
        CannotDisableExecution,
        HeapEnumInProgress,
        ArgumentNotObject,
        CategoryEngine = 0x20000,
        OutOfMemory,
        CategoryScript = 0x30000,
        ScriptException,
        ScriptCompile,
        ScriptTerminated,
        ScriptEvalDisabled,
        CategoryFatal = 0x40000,
        Fatal
    }
}
