// Stand-in for Html2Markdown.Converter (package not served): hands the conversion on to ReverseMarkdown.
namespace Html2Markdown;

public class Converter
{
    private readonly ReverseMarkdown.Converter _converter = new();

    public string Convert(string html) => _converter.Convert(html);
}
