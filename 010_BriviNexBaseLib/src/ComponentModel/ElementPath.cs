using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Helpers for element paths: dot-separated member names, each optionally followed by a type specifier in
    /// parentheses, e.g. <c>Location.X</c> or <c>Items.Add(System.String)</c>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class ElementPath
    {
        private const char Separator = '.';

        /// <summary>
        /// Splits a path into its elements; dots inside a type specifier do not separate elements.
        /// </summary>
        [NotNull]
        public static string[] Split([NotNull] string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            var elements = new List<string>();
            if (path.Length == 0)
                return elements.ToArray();
            int depth = 0;
            var element = new StringBuilder();
            foreach (char c in path)
            {
                if ((c == Separator) && (depth == 0))
                {
                    elements.Add(element.ToString());
                    element.Length = 0;
                    continue;
                }
                if (c == '(')
                    depth++;
                else if ((c == ')') && (depth > 0))
                    depth--;
                element.Append(c);
            }
            elements.Add(element.ToString());
            return elements.ToArray();
        }

        /// <summary>
        /// Joins the elements into a path.
        /// </summary>
        [NotNull]
        public static string Join([NotNull] params string[] elements)
        {
            if (elements == null)
                throw new ArgumentNullException("elements");
            return string.Join(Separator.ToString(), elements);
        }

        /// <summary>
        /// Gets the last element of the path, or an empty string for an empty path.
        /// </summary>
        [NotNull]
        public static string LastElement([NotNull] string[] elements)
        {
            if (elements == null)
                throw new ArgumentNullException("elements");
            return (elements.Length == 0) ? "" : elements[elements.Length - 1];
        }

        /// <summary>
        /// Gets the path with its last element replaced (or added, for an empty path).
        /// </summary>
        [NotNull]
        public static string PathSetLastElement([NotNull] string[] elements, [NotNull] string lastElement)
        {
            if (elements == null)
                throw new ArgumentNullException("elements");
            if (lastElement == null)
                throw new ArgumentNullException("lastElement");
            var newElements = new List<string>(elements);
            if (newElements.Count == 0)
                newElements.Add(lastElement);
            else
                newElements[newElements.Count - 1] = lastElement;
            return Join(newElements.ToArray());
        }

        /// <summary>
        /// Gets the type specifier of an element, or an empty string when it has none.
        /// </summary>
        [NotNull]
        public static string GetTypeName([NotNull] string element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            int open = element.IndexOf('(');
            if ((open < 0) || !element.EndsWith(")", StringComparison.Ordinal))
                return "";
            return element.Substring(open + 1, element.Length - open - 2);
        }

        /// <summary>
        /// Gets the path with the type specifier of its last element replaced; an empty type name removes it.
        /// </summary>
        [NotNull]
        public static string PathSetTypeName([NotNull] string[] elements, [NotNull] string typeName)
        {
            if (typeName == null)
                throw new ArgumentNullException("typeName");
            string lastElement = LastElement(elements);
            int open = lastElement.IndexOf('(');
            string name = (open < 0) ? lastElement : lastElement.Substring(0, open);
            return PathSetLastElement(elements, (typeName.Length == 0) ? name : name + "(" + typeName + ")");
        }

        /// <summary>
        /// Determines whether the name is a valid member name (an identifier).
        /// </summary>
        public static bool IsValidMemberName([CanBeNull] string name)
        {
            return !string.IsNullOrEmpty(name) && CodeGenerator.IsValidLanguageIndependentIdentifier(name);
        }
    } // ElementPath

    /// <summary>
    /// One element of an element path: a member name with an optional type specifier.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public sealed class ElementPathSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementPathSegment"/> class from a path element.
        /// </summary>
        public ElementPathSegment([NotNull] string element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            int open = element.IndexOf('(');
            Name = (open < 0) ? element : element.Substring(0, open);
            TypeName = ElementPath.GetTypeName(element);
        }

        /// <summary>Gets the member name.</summary>
        [NotNull]
        public string Name { get; private set; }

        /// <summary>Gets the type specifier, or an empty string.</summary>
        [NotNull]
        public string TypeName { get; private set; }

        /// <summary>Gets the element text of the segment.</summary>
        public override string ToString()
        {
            return (TypeName.Length == 0) ? Name : Name + "(" + TypeName + ")";
        }
    } // ElementPathSegment
}
