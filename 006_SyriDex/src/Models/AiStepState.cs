/*
 * State of one AI step: its HTML, text, session id, status flags and request bookkeeping.
 */
namespace SyriDex.Models
{
    public class AiStepState
    {
        public string Html { get; set; }
        public string RenderedText { get; set; }
        public string SessionId { get; set; }
        public bool IsThinking { get; set; }
        /// <summary>
        /// True only when text is set but Html is null, so text that arrives without HTML marks an
        /// error.
        /// </summary>
        public bool HasError => !string.IsNullOrEmpty(this.RenderedText) && this.Html == null;
        public bool HasWarning { get; set; }
        
        public bool RequestIncludedProgram { get; set; }
        public long RequestStartSaveCount  { get; set; }
    }
}
