using System.Collections.Specialized;
using System.Globalization;

namespace Sytavan.Edu.Models.Filtering
{
    /// <summary>
    /// The lists the app pages through. The order is the XAML compiler's: search, sort and filter
    /// are offered for the values below REFRESH_ONLY.
    /// </summary>
    public enum DataManipulationType
    {
        MY_PROGRAMS,
        SYTAVAN_PROGRAMS,
        COMMUNITY_PROGRAMS,
        WORKBOOK,
        SYTAVAN_LESSONS,
        COMMUNITY_LESSONS,
        CSF_LESSONS,
        TEACHERS,
        CLASSMATES,
        REFRESH_ONLY,
        NONE
    }

    public enum SortByType
    {
        None,
        Relevancy,
        Popularity,
        Popular,
        Featured,
        MostLiked,
        Latest,
        Oldest,
        ByUpdatedDate,
        ByCreatedDate,
        DateAscending,
        AlphaOrderAZ,
        AlphaOrderZA,
        FirstName,
        LastName,
        LastTabletSignIn,
        PublicStatus,
        PrivateStatus,
        InReviewStatus,
        InProgressStatus,
        CompleteStatus,
        MyProjectsLatest,
        MyProjectsOldest,
        MyInReviewProjectsStatus
    }

    /// <summary>Which list a query is for, and the user's search, sort and filters.</summary>
    public class DataQuery
    {
        public DataManipulationType DataType { get; set; }
        public DataManipulation? DataManipulation { get; set; }
    }

    /// <summary>The user's search, sort and filter choices for a list.</summary>
    public class DataManipulation
    {
        public string? SearchQuery { get; set; }
        public SortByType OrderBy { get; set; }
        public EduCanvasType? CanvasType { get; set; }
        public List<ProgramRobot>? RobotTypes { get; set; }
        public EduTag? EduGradeLevel { get; set; }
        public EduTag? EduLanguage { get; set; }
        public EduTag? EduStandard { get; set; }
        public EduTag? EduThemeTag { get; set; }
        public bool IsLikes { get; set; }

        /// <summary>How many filters are set (the search and the sort are not filters).</summary>
        public int? NumberOfFilters =>
            (CanvasType != null ? 1 : 0) + (RobotTypes?.Count > 0 ? 1 : 0) + (EduGradeLevel != null ? 1 : 0)
            + (EduLanguage != null ? 1 : 0) + (EduStandard != null ? 1 : 0) + (EduThemeTag != null ? 1 : 0) + (IsLikes ? 1 : 0);

        /// <summary>
        /// Adds the search, the sort and the filters to a list request's query. Lists from
        /// REFRESH_ONLY on take none. A sort set here replaces an order_by already in the query.
        /// </summary>
        public void AppendManipulationQuery(NameValueCollection query, DataManipulationType dataType)
        {
            if (dataType >= DataManipulationType.REFRESH_ONLY)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(SearchQuery))
            {
                query["search"] = SearchQuery.Trim();
            }

            var orderBy = OrderByValue(OrderBy, IsLessonList(dataType));
            if (orderBy != null)
            {
                query["order_by"] = orderBy;
            }

            if (CanvasType != null)
            {
                query["canvas_type"] = CanvasType.Value.ToString().ToLowerInvariant();
            }

            if (RobotTypes?.Count > 0)
            {
                query["robots"] = string.Join(",", RobotTypes.Select(robot => robot.RobotId.ToString(CultureInfo.InvariantCulture)));
            }

            if (EduGradeLevel != null)
            {
                query["grade_level"] = EduGradeLevel.Id.ToString(CultureInfo.InvariantCulture);
            }

            if (EduLanguage != null)
            {
                query["language"] = EduLanguage.Id.ToString(CultureInfo.InvariantCulture);
            }

            if (EduStandard != null)
            {
                query["standard"] = EduStandard.Id.ToString(CultureInfo.InvariantCulture);
            }

            if (EduThemeTag != null)
            {
                query["theme_tag"] = EduThemeTag.Id.ToString(CultureInfo.InvariantCulture);
            }

            if (IsLikes)
            {
                query["liked"] = "1";
            }
        }

        private static bool IsLessonList(DataManipulationType dataType)
        {
            return dataType is DataManipulationType.WORKBOOK or DataManipulationType.SYTAVAN_LESSONS
                or DataManipulationType.COMMUNITY_LESSONS or DataManipulationType.CSF_LESSONS;
        }

        /// <summary>The platform's order_by value; lessons and programs name the date sorts differently.</summary>
        private static string? OrderByValue(SortByType sortBy, bool isLessonList)
        {
            switch (sortBy)
            {
                case SortByType.Popularity:
                case SortByType.Popular:
                case SortByType.MostLiked:
                    return "likes_desc";
                case SortByType.Featured:
                    return "featured";
                case SortByType.Latest:
                case SortByType.ByUpdatedDate:
                case SortByType.MyProjectsLatest:
                    return isLessonList ? "modified_desc" : "modified_date_recent";
                case SortByType.Oldest:
                case SortByType.MyProjectsOldest:
                    return isLessonList ? "modified_asc" : "modified_date_oldest";
                case SortByType.ByCreatedDate:
                    return isLessonList ? "created_desc" : "created_date_recent";
                case SortByType.AlphaOrderAZ:
                    return "alphabetize";
                case SortByType.AlphaOrderZA:
                    return "alphabetize_desc";
                default:
                    // Relevancy is the platform's own order; the other sorts have no platform key.
                    return null;
            }
        }
    }

    /// <summary>The next and previous page of a list as last fetched (table DataPaging).</summary>
    public class DataPagingToken
    {
        public long Id { get; set; }
        public DataManipulationType DataType { get; set; }
        public string? NextPage { get; set; }
        public string? PreviousPage { get; set; }
        public DateTimeOffset Updated { get; set; }
    }
}
