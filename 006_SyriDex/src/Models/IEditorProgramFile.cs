using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// A program as the editors load it; ToJson gives the document the editor page receives.
    /// </summary>
    public interface IEditorProgramFile
    {
        long LocalDatabaseId { get; }
        string Identifier { get; set; }
        string Name { get; }
        ProgramLanguage ProgramLanguage { get; }
        EduCanvasType CanvasType { get; }
        string ChallengeId { get; set; }
        string ToJson();
    }
}
