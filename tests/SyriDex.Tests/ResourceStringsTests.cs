using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SyriDex.Tests;

/// <summary>
/// The shipped strings that callers format with several arguments or split on markers hold exactly
/// those placeholders, in the order the callers fill them (string.Format throws past its arguments,
/// and the link texts index the pieces between the markers).
/// </summary>
public class ResourceStringsTests
{
    [Theory]
    [InlineData("submit_and_confirm", "{0}", "{1}", "{2}")]
    [InlineData("you_have_reached_robots_max_both_cases", "{0}", "{1}", "{2}")]
    [InlineData("you_have_reached_robots_max_total_frames", "{0}", "{1}")]
    [InlineData("grade_range", "{0}", "{1}")]
    [InlineData("robot_firmware_versions_multiple", "{0}", "{1}")]
    [InlineData("by_continuing_you_agree_to_our_terms_of_use", "%1$@", "%2$@", "%3$@")]
    [InlineData("privacy_policy_details", "{0}", "{1}")]
    [InlineData("dialog_privacy_policy_details", "{0}", "{1}")]
    [InlineData("dont_see_the_email_resend_it", "|")]
    public void StringHoldsItsCallersMarkersInOrder(string key, params string[] markers)
    {
        var value = Strings(key);
        var positions = markers.Select(m => value.IndexOf(m, StringComparison.Ordinal)).ToArray();

        Assert.DoesNotContain(-1, positions);
        Assert.Equal(positions.Order(), positions);
        Assert.Equal(markers.Length, Regex.Matches(value, @"\{\d+\}|%\d\$@|\|").Count);
    }

    private static string Strings(string key, [CallerFilePath] string here = "")
        => XDocument.Load(Path.Combine(Path.GetDirectoryName(here)!, "../../006_SyriDex/Strings/en-US/Resources.resw"))
            .Root!.Elements("data").Single(d => (string)d.Attribute("name")! == key).Element("value")!.Value;
}
