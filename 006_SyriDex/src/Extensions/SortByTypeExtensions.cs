using CommunityToolkit.WinUI;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Extensions;

public static class SortByTypeExtensions
{
    /// <summary>
    /// Popular and Featured share a title, and so do the My-projects and general date sorts. An
    /// unlisted value shows "---".
    /// </summary>
    public static string SortOptionTitle(this SortByType sortByType) =>
        sortByType switch
        {
            SortByType.Popular => "filter_featured".GetLocalized(),
            SortByType.Featured => "filter_featured".GetLocalized(),
            SortByType.Latest => "filter_date_newest".GetLocalized(),
            SortByType.Oldest => "filter_date_oldest".GetLocalized(),
            SortByType.PublicStatus => "public_status".GetLocalized(),
            SortByType.InReviewStatus => "in_review_status".GetLocalized(),
            SortByType.PrivateStatus => "private_status".GetLocalized(),
            SortByType.MyProjectsLatest => "filter_date_newest".GetLocalized(),
            SortByType.MyProjectsOldest => "filter_date_oldest".GetLocalized(),
            SortByType.InProgressStatus => "in_progress_status".GetLocalized(),
            SortByType.MyInReviewProjectsStatus => "in_review_status".GetLocalized(),
            SortByType.CompleteStatus => "complete".GetLocalized(),
            _ => "---"
        };
}
