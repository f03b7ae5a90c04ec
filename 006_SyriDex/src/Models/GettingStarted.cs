/*
 * Adapts an EduGettingStarted record to IContentItem, reading name, description, image, date,
 * likes and paid flag from it. When the record is absent it uses defaults such as "", -1, 0 and
 * false. Only Title and Description write back, the sharing flags ignore writes, and program
 * values come from the separately set ProgramData.
 */
using System.Collections.Generic;
using CommunityToolkit.WinUI;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class GettingStarted : IContentItem
    {
        /// <summary>
        /// Null after the parameterless constructor; every getter then returns its default and the
        /// setters do nothing.
        /// </summary>
        private EduGettingStarted _eduGettingStarted;

        public GettingStarted()
        {
        }

        public GettingStarted(EduGettingStarted eduGettingStarted)
        {
            this._eduGettingStarted = eduGettingStarted;
        }

        public string Title
        {
            get => this._eduGettingStarted?.Name ?? "";
            set
            {
                if (this._eduGettingStarted != null)
                {
                    this._eduGettingStarted.Name = value;
                }
            }
        }

        public string Description
        {
            get => this._eduGettingStarted?.Description ?? "";
            set
            {
                if (this._eduGettingStarted != null)
                {
                    this._eduGettingStarted.Description = value;
                }
            }
        }

        public long Id => this._eduGettingStarted?.Id ?? -1;

        /// <summary>
        /// CwistId and PlatformId both come from ServerId, so they are always equal, while Id is
        /// the record's own Id.
        /// </summary>
        public long CwistId => this._eduGettingStarted?.ServerId ?? -1;

        public long PlatformId => this._eduGettingStarted?.ServerId ?? -1;

        public string ImageUrl => this._eduGettingStarted?.Image ?? "";

        public string DisplayDate => this._eduGettingStarted?.Modified?.GetLocalizedRelativeDateString() ?? "";

        public bool HasLikes => ((this._eduGettingStarted?.LikeCount ?? 0) > 0);

        public long LikeCount => this._eduGettingStarted?.LikeCount ?? 0;

        public bool IsPaidContent => this._eduGettingStarted?.PaidContent ?? false;

        public bool ShowSyncIcon => false;

        public double Progression => 0;

        public string ProgressionText => string.Empty;

        /// <summary>
        /// Exposes the wrapped record itself, so callers can reach fields this adapter does not
        /// surface.
        /// </summary>
        public EduGettingStarted EduGettingStarted => this._eduGettingStarted;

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
            // Writes are discarded, so the getter stays false.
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
        /// Built from ProgramData, not the wrapped record; an unset ProgramData gives an empty
        /// list.
        /// </summary>
        public IEnumerable<ProgramRobot> ProgramRobots => this.ProgramData?.Robots() ?? new List<ProgramRobot>();
    }
}
