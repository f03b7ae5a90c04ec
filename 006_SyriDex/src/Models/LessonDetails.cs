/*
 * Adapts an EduLessonDetail record to IContentItem the same way Lesson adapts EduLesson, except
 * that ImageUrl is always empty. Fields come from the record, with defaults when it is absent.
 * Title and Description write back, the sharing flags discard writes, and robots come from
 * ProgramData.
 */
using System.Collections.Generic;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class LessonDetails : IContentItem
    {
        /// <summary>
        /// Null after the parameterless constructor; getters then return -1, empty strings, 0 or
        /// false, and setters do nothing.
        /// </summary>
        private EduLessonDetail _eduLessonDetail;

        public LessonDetails()
        {
        }

        public LessonDetails(EduLessonDetail eduLessonDetail)
        {
            this._eduLessonDetail = eduLessonDetail;
        }

        public string Title
        {
            get => this._eduLessonDetail?.Name ?? "";
            set
            {
                if (this._eduLessonDetail != null)
                {
                    this._eduLessonDetail.Name = value;
                }
            }
        }

        public string Description
        {
            get => this._eduLessonDetail?.Description ?? "";
            set
            {
                if (this._eduLessonDetail != null)
                {
                    this._eduLessonDetail.Description = value;
                }
            }
        }

        public long Id => this._eduLessonDetail?.Id ?? -1;

        /// <summary>
        /// CwistId and PlatformId both read PlatformId, so the two always match.
        /// </summary>
        public long CwistId => this._eduLessonDetail?.PlatformId ?? -1;

        public long PlatformId => this._eduLessonDetail?.PlatformId ?? -1;

        /// <summary>
        /// Always empty, since no image is taken from the detail record here.
        /// </summary>
        public string ImageUrl => "";

        public string DisplayDate => this._eduLessonDetail?.Modified?.GetLocalizedRelativeDateString() ?? "";

        public bool HasLikes => ((this._eduLessonDetail?.LikeCount ?? 0) > 0);

        public long LikeCount => this._eduLessonDetail?.LikeCount ?? 0;

        /// <summary>
        /// A missing record counts as free content.
        /// </summary>
        public bool IsPaidContent => this._eduLessonDetail?.PaidContent ?? false;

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
        /// Taken from ProgramData, not the detail record; empty when ProgramData is null.
        /// </summary>
        public IEnumerable<ProgramRobot> ProgramRobots => this.ProgramData?.Robots() ?? new List<ProgramRobot>();
    }
}
