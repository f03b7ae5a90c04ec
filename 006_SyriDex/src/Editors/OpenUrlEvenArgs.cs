/*
 * Carries a URL to open and an optional title as plain settable strings for an open-URL event.
 */
namespace SyriDex.Editors;

// Event object for opening a Url
public sealed class OpenUrlEvenArgs {
    private string? openUrlString;
    public string? OpenUrlString {
        get { return openUrlString; }
        set { openUrlString = value; }
    }
    private string? titleString;
    public string? TitleString {
        get { return titleString; }
        set { titleString = value; }
    }
}
