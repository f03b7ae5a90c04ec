/*
 * A Lesson subtype with no extra members; both constructors defer to Lesson.
 */
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class CommunityLesson : Lesson
    {
        public CommunityLesson()
        {
        }

        public CommunityLesson(EduLesson eduLesson) : base(eduLesson)
        {
        }
    }
}
