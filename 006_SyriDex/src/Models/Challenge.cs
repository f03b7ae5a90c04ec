/*
 * Adapts an EduChallenge record to the IContentItem shape, turning missing data into defaults such
 * as "" or -1. The constructor that takes a record computes the status text and dot image once
 * through SetStatusIndicator. Later changes to the record's progress or approval therefore show
 * only after SetStatusIndicator is called again. Title and Description write through to the
 * wrapped record, while the sharing flags and program-related values are fixed.
 */
using System.Collections.Generic;
using CommunityToolkit.WinUI;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class Challenge : IContentItem
    {
        /// <summary>
        /// Wrapped record, which is null when built with the parameterless constructor; every
        /// getter then falls back to its default.
        /// </summary>
        private EduChallenge _eduChallenge;

        private string _statusIndicatorText = "";
        private string _statusIndicatorImage = "";

        public Challenge()
        {
        }

        public Challenge(EduChallenge eduChallenge)
        {
            this._eduChallenge = eduChallenge;
            this.SetStatusIndicator();
        }

        public string Title
        {
            get => this._eduChallenge?.Name ?? "";
            set
            {
                if (this._eduChallenge != null)
                {
                    this._eduChallenge.Name = value;
                }
            }
        }

        public string Description
        {
            get => this._eduChallenge?.Description ?? "";
            set
            {
                if (this._eduChallenge != null)
                {
                    this._eduChallenge.Description = value;
                }
            }
        }

        public long Id => this._eduChallenge?.Id ?? -1;

        public long CwistId => this._eduChallenge?.CwistId ?? -1;

        public long PlatformId => this._eduChallenge?.OriginalActivityId ?? -1;

        public string ImageUrl => this._eduChallenge?.RegularImageUrl ?? "";

        public string DisplayDate => this._eduChallenge?.ModifiedDate?.GetLocalizedRelativeDateString() ?? "";

        public bool HasLikes => ((this._eduChallenge?.LikeCount ?? 0) > 0);

        public long LikeCount => this._eduChallenge?.LikeCount ?? 0;

        public bool IsPaidContent => false;

        public bool ShowSyncIcon => false;

        public double Progression => this._eduChallenge?.Progression ?? 0;

        /// <summary>
        /// Progress is kept as 0–100 and shown as a whole percentage. For example, 45 becomes 0.45
        /// and formats as 45%, with spacing depending on culture.
        /// </summary>
        public string ProgressionText => $"{(this._eduChallenge?.Progression ?? 0)/100d:P0}";

        public string StatusIndicatorText => this._statusIndicatorText;

        public string StatusIndicatorImage
        {
            get
            {
                // Falls back to the green dot when SetStatusIndicator has not run, as after the
                // parameterless constructor.
                if (!string.IsNullOrEmpty(this._statusIndicatorImage)) {
                    return this._statusIndicatorImage;
                }

                return "../Images/sytavan_dot_green_small.png";
            }
        }

        public EditorProgram Program { get; set; }

        public EduProgram ProgramData { get; set; }

        public string ProgramTypeImage => string.Empty;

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
        /// Checks run in order: unfinished progress gives blue, then unapproved, assigned work
        /// gives yellow, and anything else gives green. With no record the lifted comparisons are
        /// false, so it ends at green "complete". Progress of 100 with an approval date also gives
        /// green.
        /// </summary>
        public void SetStatusIndicator()
        {
            if (this._eduChallenge?.Progression < 100)
            {
                this._statusIndicatorImage = "../Images/sytavan_dot_blue_small.png";
                this._statusIndicatorText = "in_progress_status".GetLocalized();

                return;
            }

            if (this._eduChallenge?.ApprovedDate == null)
            {
                // A null IsSelfAssigned does not equal false, so only an explicit false reaches
                // the in-review state.
                if (this._eduChallenge?.IsSelfAssigned == false)
                {
                    this._statusIndicatorImage = "../Images/sytavan_dot_yellow_small.png";
                    this._statusIndicatorText = "in_review_status".GetLocalized();

                    return;
                }
            }

            this._statusIndicatorImage = "../Images/sytavan_dot_green_small.png";
            this._statusIndicatorText = "complete".GetLocalized();
        }

        public IEnumerable<ProgramRobot> ProgramRobots => this.ProgramData?.Robots() ?? new List<ProgramRobot>();
    }
}
