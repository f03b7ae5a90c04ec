namespace SyriDex.Editors;

// Event object for storing the load success and error messages
public sealed class ProgramLoadEventArgs {
    public bool Success { get; set; }
    /// <summary>
    /// Can be null, for example when Success is true.
    /// </summary>
    public EditorError? Error { get; set; }
}
