using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Formatting
{
    /// <summary>
    /// Parses a format string of the <see cref="CommonFormatter{TArg}"/> into sections (separated by ';') of
    /// literal and custom format elements.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class FormatParser
    {
        /// <summary>The character that makes the next character literal.</summary>
        public const char EscapeCharacter = '\\';

        /// <summary>The character that separates the sections.</summary>
        public const char SectionSeparator = ';';

        /// <summary>
        /// Parses a format string. A custom format element is the longest of the given specifiers found at a
        /// position (a specifier that starts with a letter must not be followed by a lower-case letter, so that
        /// words stay literal); a specifier defined also in the "X()" form may be followed by a parameter in
        /// parentheses. Text in quotes and characters after '\' are literal.
        /// </summary>
        /// <exception cref="FormatException">The format string is not valid.</exception>
        [NotNull]
        public IList<IList<FormatElement>> Parse([NotNull] string format, [NotNull] ICollection<string> specifiers)
        {
            ContractUtils.RequiresNotNull(format, "format");
            ContractUtils.RequiresNotNull(specifiers, "specifiers");

            var names = specifiers.Select(s => s.EndsWith("()", StringComparison.Ordinal) ? s.Substring(0, s.Length - 2) : s)
                .Where(s => s.Length != 0).Distinct().OrderByDescending(s => s.Length).ToList();
            var sections = new List<IList<FormatElement>>();
            var elements = new List<FormatElement>();
            var literal = new StringBuilder();
            Action flushLiteral = () =>
            {
                if (literal.Length == 0)
                    return;
                elements.Add(new FormatElement(FormatElementType.Literal, literal.ToString()));
                literal.Length = 0;
            };

            int i = 0;
            while (i < format.Length)
            {
                char c = format[i];
                if (c == EscapeCharacter)
                {
                    if (i + 1 >= format.Length)
                        throw MakeException(FormatFormatErrorCode.IncompleteCharacterEscape, format);
                    literal.Append(format[i + 1]);
                    i += 2;
                    continue;
                }
                if ((c == '\'') || (c == '"'))
                {
                    int end = format.IndexOf(c, i + 1);
                    if (end < 0)
                        throw MakeException(FormatFormatErrorCode.IncompleteLiteralString, format);
                    literal.Append(format, i + 1, end - i - 1);
                    i = end + 1;
                    continue;
                }
                if (c == SectionSeparator)
                {
                    flushLiteral();
                    sections.Add(elements);
                    elements = new List<FormatElement>();
                    i++;
                    continue;
                }
                string name = names.FirstOrDefault(n => IsSpecifierAt(format, i, n));
                if (name == null)
                {
                    literal.Append(c);
                    i++;
                    continue;
                }
                flushLiteral();
                i += name.Length;
                string text = name;
                if ((i < format.Length) && (format[i] == '(') && specifiers.Contains(name + "()"))
                {
                    int end = format.IndexOf(')', i + 1);
                    if (end < 0)
                        throw MakeException(FormatFormatErrorCode.ParameterNotClosed, format);
                    text = format.Substring(i - name.Length, end + 1 - (i - name.Length));
                    i = end + 1;
                }
                elements.Add(new FormatElement(FormatElementType.CustomFormat, text));
            }
            flushLiteral();
            sections.Add(elements);
            return sections;
        }

        private static bool IsSpecifierAt([NotNull] string format, int index, [NotNull] string name)
        {
            if (String.CompareOrdinal(format, index, name, 0, name.Length) != 0)
                return false;
            if (!Char.IsLetter(name[0]))
                return true;
            int next = index + name.Length;
            return (next >= format.Length) || !Char.IsLower(format[next]);
        }

        [NotNull]
        private static FormatException MakeException(FormatFormatErrorCode code, [NotNull] string format)
        {
            return new FormatException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                "Format string error ({0}): \"{1}\".", code, format));
        }
    } // FormatParser
} // BriviNex.BaseLib.Formatting
