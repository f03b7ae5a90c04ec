using Windows.UI;
namespace SyriDex.Editors;

// A class for storing a color response
public sealed class ColorResponse {
    /// <summary>
    /// Both values are nullable strings, with no format enforced here.
    /// </summary>
    public string? Led { get; set; }
    public string? Json { get; set; }
}
