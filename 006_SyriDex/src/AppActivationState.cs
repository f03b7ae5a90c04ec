namespace SyriDex
{
    /// <summary>
    /// Whether the main window has just been activated or deactivated.
    /// </summary>
    public enum AppActivationState
    {
        Activated,
        Deactivated
    }
}
