/*
 * Event data for an answer at a given step number, flagged when the answer is media.
 */
using System;

namespace SyriDex.Models
{
    public class LessonAnswerEventArgs : EventArgs
    {
        public int StepNumber;
        public string Answer;
        public bool IsMedia;
    }
}
