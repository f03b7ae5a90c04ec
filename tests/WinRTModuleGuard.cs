using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// On Linux the WinRT runtime's module object fails in its constructor (there is no COM library) the first time a
/// WinRT class is activated, such as the SDK's Bluetooth watcher when ToyBox scans, and its finalizer then fails
/// again on the finalizer thread, which ends the test host whenever a collection happens to reach it. The tests run
/// the paths beside WinRT, so the module object is put in place, never to be finalized, before any test runs;
/// every WinRT activation still throws as it does on Linux.
/// </summary>
internal static class WinRTModuleGuard
{
    [ModuleInitializer]
    internal static void Initialize()
    {
        var type = typeof(WinRT.IObjectReference).Assembly.GetType("WinRT.WinRTModule")!;
        var module = RuntimeHelpers.GetUninitializedObject(type);
        GC.SuppressFinalize(module);
        type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, module);
    }
}
