namespace SyriDex.Editors;

// Event object for storing a program string
public sealed class ProgramStringEventArgs {
    /// <summary>
    /// Holds the program text from the editor. It can be null.
    /// </summary>
    private string? programString;
    public string? ProgramString {
        get { return programString; }
        set { programString = value; }
    }
}
