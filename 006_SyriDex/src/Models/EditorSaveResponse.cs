namespace SyriDex.Models
{
    /// <summary>
    /// Outcome of saving the program open in the editors.
    /// </summary>
    public class EditorSaveResponse : UpdateProgramResponse
    {
        public bool IsFromOtherSource { get; set; }
        public string ErrorMessage { get; set; }
    }
}
