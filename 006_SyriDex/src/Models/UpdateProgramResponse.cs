using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// Outcome of storing a program file: the saved program, whether it is new and whether it was
    /// attached to an activity.
    /// </summary>
    public class UpdateProgramResponse
    {
        public bool Success { get; set; }
        public bool IsNew { get; set; }
        public bool AddedToActivity { get; set; }
        public EduProgram SavedProgram { get; set; }
    }
}
