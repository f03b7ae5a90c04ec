using System;

namespace ChakraHost.Hosting
{
    /// <summary>
    /// A bitmask of attributes that can be specified when creating a runtime.
    /// </summary>
    [Flags]
    public enum JavaScriptRuntimeAttributes
    {
        /// <summary>
        /// No special attributes.
        /// </summary>
        None = 0x00000000,

        /// <summary>
        /// Runtime will not do any work (such as garbage collection) on background threads.
        /// Any background work will be done either during idle notification or when a
        /// memory allocation causes the runtime to exceed the current memory limit.
        /// </summary>
        DisableBackgroundWork = 0x00000001,

        /// <summary>
        /// Allows Chakra to perform script interruption. The host will have to manually trigger
        /// interruption by calling JsDisableRuntimeExecution and JsEnableRuntimeExecution,
        /// so there is no need for the host to supply a callback function.
        /// </summary>
        AllowScriptInterrupt = 0x00000002,

        /// <summary>
        /// Runtime will enable idle processing. The host will have to manually call JsIdle
        /// when the host has idle time.
        /// </summary>
        EnableIdleProcessing = 0x00000004,

        /// <summary>
        /// Runtime will not generate native code.
        /// </summary>
        DisableNativeCodeGeneration = 0x00000008,

        /// <summary>
        /// Runtime will be initialized for _all_ script parsing methods to throw an exception
        /// when eval is invoked.
        /// </summary>
        DisableEval = 0x00000010,

        /// <summary>
        /// Runtime will enable experimental features to be exposed for developers to test.
        /// </summary>
        EnableExperimentalFeatures = 0x00000020,

        /// <summary>
        /// Runtime will attempt to set exceptions on the current context before calling
        /// into the debugger. This offers better integration for script when there's a
        /// debugger attached.
        /// </summary>
        DispatchSetExceptionsToDebugger = 0x00000040
    }
}
