using Html2Markdown;
using ReverseMarkdown;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Windows.Foundation.Collections;

namespace SyriDex.Helpers
{
    static class MarkdownHelper
    {
        /// <summary>
        /// Strips styling the markdown editor cannot show, converts HTML to markdown, then removes
        /// leftover tags. The steps are order-dependent: spans must be gone before conversion, and
        /// tags the converter passes through are removed afterwards.
        /// </summary>
        public static string ConvertHtmlToMarkdownAndReplaceUnsupported(string source)
        {
            // remove style colors, leave text
            string styleColorPattern = "<span style=\"color:[\\S\\s]*?\">([\\S\\s]*?)<\\/span>";
            // Non-greedy matching pairs each span with the first "</span>" after it, so nested
            // spans keep their inner closing tag until the remnant passes below.
            source = Regex.Replace(source, styleColorPattern, "$1");
            // Remove cases where there are spans without a tag still
            string styleColorPatternRemnant = " style=\"color:[\\S\\s]*?\"";
            source = Regex.Replace(source, styleColorPatternRemnant, "");
            // remove style background colors, leave text
            string styleBackgroundColorPattern = "<span style=\"background-color:[\\S\\s]*?\">([\\S\\s]*?)<\\/span>";
            source = Regex.Replace(source, styleBackgroundColorPattern, "$1");
            // Remove cases where there are spans without a tag still
            string styleBackgroundColorPatternRemnant = " style=\"background-color:[\\S\\s]*?\"";
            source = Regex.Replace(source, styleBackgroundColorPatternRemnant, "");

            // Remove <u> and </u>
            string uPattern = "<.?u>";
            // "<.?u>" matches "<u>" and "</u>" but also any two-character tag ending in "u", for
            // example "<au>".
            source = Regex.Replace(source, uPattern, "");

            // Format <s> tags to they're outside whitespaces
            // This would currently result in including whitespace in the strikethrough, which we don't want
            // So repalce '<s>  Hello  </s>' to '  <s>Hello</s>  '
            string strikethroughPattern1 = "<s>([\\s]*)([\\S\\s]*?)([\\s]*)</s>";
            // Example: "<s>  Hi  </s>" becomes "  <s>Hi</s>  ", so the ~~ markers added later sit
            // right against the text.
            source = Regex.Replace(source, strikethroughPattern1, "$1<s>$2</s>$3");

            // Format <su></em>/<su><em> tags to move the <em/> outside whitespaces
            // This would currently result in including whitespace in the em, which we don't want
            // So replace '<strong><em>  Hello  </em></strong>' to '  <strong><em>Hello</em></strong>  '
            string boldEmPattern = "<(su.)>(<em>)*([\\s]*)([\\S\\s]*?)([\\s]*)(</em>)*</(su.)>";
            // "su." matches tags such as "<sup>" or "<sub>". The opening tag name is $1 and the
            // closing is $7, and any <em> inside is dropped.
            source = Regex.Replace(source, boldEmPattern, "$3<$1>$4</$7>$5");
            string boldEmPattern2 = "<strong><em>([\\s]*)([\\S\\s]*?)([\\s]*)<\\/em><\\/strong>";
            // The closing tags are emitted in swapped order, and the next line removes the empty
            // pair this can leave behind.
            source = Regex.Replace(source, boldEmPattern2, "$1<strong><em>$2</strong></em>$3");
            source = source.Replace("<strong><em></strong></em>", "");

            // Convert html to markdown
            string converted;
            try
            {
                // Html2Markdown is tried first, ReverseMarkdown is the fallback, and if both throw
                // the HTML passes through unchanged.
                converted = new Html2Markdown.Converter().Convert(source);
            }
            catch (Exception ex)
            {
                Sytavan.Edu.Helper.Logger.Instance.Error(ex, "Error Html2Markdown.converting " + source + " to Markdown, trying ReverseMarkdown");
                try
                {
                    converted = new ReverseMarkdown.Converter().Convert(source);
                }
                catch(Exception ex2)
                {
                    Sytavan.Edu.Helper.Logger.Instance.Error(ex2, "Error converting " + source + " to Markdown");
                    converted = source;
                }
            }

            string unsupportedPattern = "<(?!s>)(\\w+)[^>]*>([\\S\\s]*?)</\\1>";
            // Any paired tag other than a bare <s> still left after conversion is replaced by its
            // inner text. The \1 backreference pairs only same-named open and close tags.
            converted = Regex.Replace(converted, unsupportedPattern, "$2", RegexOptions.IgnoreCase);
            string strikethroughPattern = "<.?s>";
            // This runs after the paired-tag removal, which leaves <s>/</s> in place for this
            // conversion.
            converted = Regex.Replace(converted, strikethroughPattern, "~~");

            // quill adds empty spans in our markdown where we want a literaly word in the text, remove it
            string quillSpan = "<span class=\"ql-ui\"[\\S\\s]*?<\\/span>";
            converted = Regex.Replace(converted, quillSpan, "");

            // Fix Task List Item converter editor bug when the user starts with....
            // '[ ] ' it will result in a blank line
            // this replaces that with '[]    '
            string taskListItemSpaceBug = "\\[[ ]+\\]";
            // Example: "[  ]" and "[ ]" both become "[]"; an unchecked box like "[ ] " would
            // otherwise render as a blank line.
            converted = Regex.Replace(converted, taskListItemSpaceBug, "[]");

            return converted;
        }

        /// <summary>
        /// Extracts plain text from markdown by removing common markdown formatting syntax.
        /// </summary>
        /// <param name="markdown">The markdown text to extract plain text from.</param>
        /// <returns>Plain text with markdown formatting removed.</returns>
        public static string ExtractPlainTextFromMarkdown(string markdown)
        {
            // Null and empty input both return an empty string.
            if (string.IsNullOrEmpty(markdown))
            {
                return string.Empty;
            }

            // The stripping order matters: code goes first so its contents are not treated as
            // formatting, images go before links because "![a](b)" contains "[a](b)", and bold
            // goes before italic.
            string text = markdown;

            // Remove code blocks first (before inline code) - handle multi-line code blocks
            text = RemoveCodeBlocks(text);
            
            // Remove inline code
            text = RemoveInlineCode(text);

            // Remove images (before links, as images use similar syntax)
            text = RemoveImages(text);

            // Remove links (keep link text)
            text = RemoveLinks(text);

            // Remove strikethrough
            text = RemoveStrikethrough(text);

            // Remove bold (** and __)
            text = RemoveBold(text);

            // Remove italic (* and _) - but be careful not to break bold
            text = RemoveItalic(text);

            // Remove headers (# ## ###)
            text = RemoveHeaders(text);

            // Remove blockquotes (>)
            text = RemoveBlockquotes(text);

            // Remove horizontal rules (---)
            text = RemoveHorizontalRules(text);

            // Remove list markers (- * 1. 2. etc.)
            text = RemoveListMarkers(text);

            // Clean up extra whitespace
            text = CleanupWhitespace(text);

            return text.Trim();
        }

        /// <summary>
        /// Removes code blocks (```code```) from markdown.
        /// </summary>
        private static string RemoveCodeBlocks(string text)
        {
            // Pattern matches code blocks with or without language identifier
            // ```code``` or ```language\ncode```
            string codeBlockPattern = "```[\\s\\S]*?```";
            return Regex.Replace(text, codeBlockPattern, match =>
            {
                string content = match.Value;
                // Remove the ``` markers and optional language identifier
                // Check if there's a newline after ```
                int firstNewline = content.IndexOf('\n');
                // A fence without a newline, such as "```x```", keeps its inner text.
                if (firstNewline >= 0)
                {
                    // Has language identifier, skip it
                    content = content.Substring(firstNewline + 1);
                }
                else
                {
                    // No newline, just remove the ``` markers
                    content = content.Replace("```", "");
                }
                // Remove any remaining ``` markers
                content = content.Replace("```", "");
                // Example: "```cs\nvar a;\n```" becomes "var a;".
                return content.Trim();
            }, RegexOptions.Multiline);
        }

        /// <summary>
        /// Removes inline code (`code`) from markdown.
        /// </summary>
        private static string RemoveInlineCode(string text)
        {
            // Pattern matches inline code: `code` (single backticks only; triple backticks are code blocks)
            string inlineCodePattern = "`([^`]+)`";
            return Regex.Replace(text, inlineCodePattern, "$1");
        }

        /// <summary>
        /// Removes images from markdown, keeping alt text.
        /// </summary>
        private static string RemoveImages(string text)
        {
            // Pattern matches: ![alt text](image_url) - keeps alt text
            string imagePattern = @"!\[([^\]]*)\]\([^\)]+\)";
            return Regex.Replace(text, imagePattern, "$1");
        }

        /// <summary>
        /// Removes links from markdown, keeping link text.
        /// </summary>
        private static string RemoveLinks(string text)
        {
            // Pattern matches: [link text](url) - keeps link text
            string linkPattern = @"\[([^\]]+)\]\([^\)]+\)";
            return Regex.Replace(text, linkPattern, "$1");
        }

        /// <summary>
        /// Removes strikethrough formatting.
        /// </summary>
        private static string RemoveStrikethrough(string text)
        {
            // Pattern matches: ~~text~~
            string strikethroughPattern = "~~([^~]+)~~";
            return Regex.Replace(text, strikethroughPattern, "$1");
        }

        /// <summary>
        /// Removes bold formatting (** and __).
        /// </summary>
        private static string RemoveBold(string text)
        {
            // Remove **bold**
            string boldPattern1 = "\\*\\*([^*]+)\\*\\*";
            text = Regex.Replace(text, boldPattern1, "$1");

            // Remove __bold__
            string boldPattern2 = "__([^_]+)__";
            text = Regex.Replace(text, boldPattern2, "$1");

            return text;
        }

        /// <summary>
        /// Removes italic formatting (* and _), but avoids breaking bold.
        /// </summary>
        private static string RemoveItalic(string text)
        {
            //Remove ***bold italic***
            string italicPattern3 = "\\*\\*\\*([^*]+)\\*\\*\\*";
            // This runs after RemoveBold, so "***x***" has usually become "*x*" already and is
            // then handled by the single-asterisk pattern.
            text = Regex.Replace(text, italicPattern3, "$1");

            // Remove ___ bold italic ___
            string italicPattern4 = "___([^_]+)___";
            text = Regex.Replace(text, italicPattern4, "$1");

            // Remove *italic* (but not **bold**)
            // Use negative lookahead/lookbehind to avoid matching **
            string italicPattern1 = @"(?<!\*)\*([^*]+)\*(?!\*)";
            // Lookarounds keep a single "*" next to another "*" from being treated as italic.
            text = Regex.Replace(text, italicPattern1, "$1");

            // Remove _italic_ (but not __bold__)
            // Use negative lookahead/lookbehind to avoid matching __
            string italicPattern2 = @"(?<!_)_([^_]+)_(?!_)";
            text = Regex.Replace(text, italicPattern2, "$1");

            return text;
        }

        /// <summary>
        /// Removes header markers (# ## ###).
        /// </summary>
        private static string RemoveHeaders(string text)
        {
            // Pattern matches: # Header, ## Header, ### Header
            string headerPattern = @"^#{1,6}\s+(.+)$";
            // Headers need a space after the hashes, so "#tag" stays unchanged.
            return Regex.Replace(text, headerPattern, "$1", RegexOptions.Multiline);
        }

        /// <summary>
        /// Removes blockquote markers (>).
        /// </summary>
        private static string RemoveBlockquotes(string text)
        {
            // Pattern matches: > quote
            string blockquotePattern = @"^>\s+(.+)$";
            return Regex.Replace(text, blockquotePattern, "$1", RegexOptions.Multiline);
        }

        /// <summary>
        /// Removes horizontal rules (---).
        /// </summary>
        private static string RemoveHorizontalRules(string text)
        {
            // Pattern matches: --- or ***
            string horizontalRulePattern = @"^[-*]{3,}$";
            // A rule made only of "*" is removed here only if earlier steps left the line intact.
            return Regex.Replace(text, horizontalRulePattern, "", RegexOptions.Multiline);
        }

        /// <summary>
        /// Removes list markers (- * 1. 2. etc.).
        /// </summary>
        private static string RemoveListMarkers(string text)
        {
            // Unordered list: - or *
            string unorderedListPattern = @"^[\s]*[-*+]\s+(.+)$";
            // Leading indentation is dropped together with the marker, so nested lists come out
            // flat.
            text = Regex.Replace(text, unorderedListPattern, "$1", RegexOptions.Multiline);

            // Ordered list: 1. 2. etc.
            string orderedListPattern = @"^[\s]*\d+\.\s+(.+)$";
            text = Regex.Replace(text, orderedListPattern, "$1", RegexOptions.Multiline);

            return text;
        }

        /// <summary>
        /// Cleans up extra whitespace left after markdown removal.
        /// </summary>
        private static string CleanupWhitespace(string text)
        {
            // Replace three or more consecutive newlines with a single blank line
            text = Regex.Replace(text, @"\n{3,}", "\n\n");

            return text;
        }

    }
}
