/*
 * A Lesson built from an EduLesson; it adds nothing to the base constructor.
 */
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class SytavanLesson : Lesson
    {
        public SytavanLesson(EduLesson eduLesson) : base(eduLesson)
        {
        }
    }
}
