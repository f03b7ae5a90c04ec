namespace SyriDex.Editors;

// Event object for changing language
public sealed class LanguageChangedEventArgs {
    public bool Success { get; set; }
    /// <summary>
    /// The language identifier. It can be null.
    /// </summary>
    public string? Language { get; set; }
}
