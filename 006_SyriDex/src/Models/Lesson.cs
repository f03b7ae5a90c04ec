/*
 * Adapts an EduLesson record to IContentItem, reading name, description, image, date, likes and
 * paid flag from it, with defaults when it is absent. Title and Description write back to the
 * record. Progress, status and sharing members are fixed, and robots come from the separately set
 * ProgramData.
 */
using System.Collections.Generic;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class Lesson : IContentItem
    {
        /// <summary>
        /// Null after the parameterless constructor, which makes Id and the other ids -1 and the
        /// strings empty.
        /// </summary>
        private EduLesson _eduLesson;

        public Lesson()
        {
        }

        public Lesson(EduLesson eduLesson)
        {
            this._eduLesson = eduLesson;
        }

        public string Title
        {
            get => this._eduLesson?.Name ?? "";
            set
            {
                if (this._eduLesson != null)
                {
                    this._eduLesson.Name = value;
                }
            }
        }

        public string Description
        {
            get => this._eduLesson?.Description ?? "";
            set
            {
                if (this._eduLesson != null)
                {
                    this._eduLesson.Description = value;
                }
            }
        }

        public long Id => this._eduLesson?.Id ?? -1;

        /// <summary>
        /// Both CwistId and PlatformId read the record's PlatformId, so they match.
        /// </summary>
        public long CwistId => this._eduLesson?.PlatformId ?? -1;

        public long PlatformId => this._eduLesson?.PlatformId ?? -1;

        public string ImageUrl => this._eduLesson?.Image ?? "";

        public string DisplayDate => this._eduLesson?.Modified?.GetLocalizedRelativeDateString() ?? "";

        /// <summary>
        /// A like count of 0 and a missing record both give false.
        /// </summary>
        public bool HasLikes => ((this._eduLesson?.LikeCount ?? 0) > 0);

        public long LikeCount => this._eduLesson?.LikeCount ?? 0;

        public bool IsPaidContent => this._eduLesson?.PaidContent ?? false;

        public bool ShowSyncIcon => false;

        public double Progression => 0;

        public string ProgressionText => string.Empty;

        public EditorProgram Program { get; set; }

        public EduProgram ProgramData { get; set; }

        public string ProgramTypeImage => string.Empty;

        public string StatusIndicatorText => string.Empty;

        public string StatusIndicatorImage => string.Empty;

        public bool StatusIndicatorVisible => false;

        public bool HasProgram => false;

        public bool SharedWithTeacher
        {
            get => false;
            // Ignores writes, so the getter stays false.
            set { }
        }

        public bool SharedWithClassmates
        {
            get => false;
            set { }
        }

        public bool ShareAllowed
        {
            get => false;
            set { }
        }

        /// <summary>
        /// Uses ProgramData rather than the lesson record; when ProgramData is null the list is
        /// empty.
        /// </summary>
        public IEnumerable<ProgramRobot> ProgramRobots => this.ProgramData?.Robots() ?? new List<ProgramRobot>();
    }
}
