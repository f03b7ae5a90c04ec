namespace SyriDex.Editors
{
    /// <summary>
    /// Why the editor could not load a program; the names are those the editor page reports.
    /// </summary>
    public enum EditorError
    {
        None,
        ProgramCorrupt,
        ProgramUnsupported
    }
}
