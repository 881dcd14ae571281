using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Builds a text in RTF from pieces, each written in the style set last.
    /// </summary>
    public class RichTextBuilder : IDisposable
    {
        public RichTextBuilder()
        {
        } // RichTextBuilder

        /// <summary>
        /// Starts from a text made before: RTF made by a builder is continued, any other text is appended as it is.
        /// </summary>
        public RichTextBuilder([CanBeNull] string richText)
        {
            if (string.IsNullOrEmpty(richText))
                return;
            if (!richText.StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                AppendText(richText);
                return;
            }
            foreach (Match match in Regex.Matches(richText, @"\{\\f\d+\\fnil ([^;]*);\}"))
                _fonts.Add(match.Groups[1].Value);
            foreach (Match match in Regex.Matches(richText, @"\\red(\d+)\\green(\d+)\\blue(\d+);"))
                _colors.Add(Color.FromArgb(int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture),
                    int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture), int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture)));
            int start = richText.IndexOf(BodyMark, StringComparison.Ordinal);
            if (start >= 0)
                _body.Append(richText, start + BodyMark.Length, richText.Length - start - BodyMark.Length - 1);
        } // RichTextBuilder

        [NotNull]
        public RichTextBuilder SetStyle([CanBeNull] TextStyle style)
        {
            _style = style;
            return this;
        } // SetStyle

        [NotNull]
        public RichTextBuilder AppendText([CanBeNull] string text)
        {
            if (string.IsNullOrEmpty(text))
                return this;
            Font font = (_style != null) ? _style.Font : SystemFonts.DefaultFont;
            Color color = (_style != null) ? _style.Color : SystemColors.ControlText;
            _body.Append(@"\plain\f").Append(IndexOf(_fonts, font.Name)).Append(@"\cf").Append(IndexOf(_colors, color) + 1)
                .Append(@"\fs").Append((int)Math.Round(font.SizeInPoints * 2));
            if (font.Bold) _body.Append(@"\b");
            if (font.Italic) _body.Append(@"\i");
            if (font.Underline) _body.Append(@"\ul");
            _body.Append(' ');
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    _body.Append('\\').Append(c);
                else if (c == '\n')
                    _body.Append(@"\par ");
                else if (c == '\r')
                    continue;
                else if (c > 127)
                    _body.Append(@"\u").Append((c > 32767) ? c - 65536 : c).Append('?');
                else
                    _body.Append(c);
            }
            return this;
        } // AppendText

        [NotNull]
        public RichTextBuilder AppendTextLine([CanBeNull] string text)
        {
            AppendText(text);
            _body.Append(@"\par ");
            return this;
        } // AppendTextLine

        /// <summary>
        /// The text built so far, in RTF.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl");
            for (int i = 0; i < _fonts.Count; i++)
                result.Append(@"{\f").Append(i).Append(@"\fnil ").Append(_fonts[i]).Append(";}");
            result.Append(@"}{\colortbl ;");
            foreach (Color color in _colors)
                result.Append(@"\red").Append(color.R).Append(@"\green").Append(color.G).Append(@"\blue").Append(color.B).Append(';');
            result.Append('}').Append(BodyMark).Append(_body).Append('}');
            return result.ToString();
        } // ToString

        public void Dispose()
        {
        } // Dispose

        private static int IndexOf<T>(List<T> list, T item)
        {
            int index = list.IndexOf(item);
            if (index >= 0)
                return index;
            list.Add(item);
            return list.Count - 1;
        } // IndexOf

        private const string BodyMark = "\r\n\\viewkind4\\uc1 ";

        [NotNull] private readonly List<string> _fonts = new List<string>();
        [NotNull] private readonly List<Color> _colors = new List<Color>();
        [NotNull] private readonly StringBuilder _body = new StringBuilder();
        [CanBeNull] private TextStyle _style;
    } // RichTextBuilder
} // BriviNex.BaseLib.Forms
