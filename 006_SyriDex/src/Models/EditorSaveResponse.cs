using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// Outcome of saving the program open in the editors.
    /// </summary>
    public class EditorSaveResponse
    {
        public bool Success { get; set; }
        public bool IsNew { get; set; }
        public bool IsFromOtherSource { get; set; }
        public bool AddedToActivity { get; set; }
        public EduProgram SavedProgram { get; set; }
        public string ErrorMessage { get; set; }
    }
}
