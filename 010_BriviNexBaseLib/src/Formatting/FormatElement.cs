using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Formatting
{
    /// <summary>
    /// An element of a parsed format string: a literal text, or a custom format specifier.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class FormatElement
    {
        public FormatElement(FormatElementType elementType, [NotNull] string text)
        {
            ContractUtils.RequiresNotNull(text, "text");
            ElementType = elementType;
            Text = text;
        }

        /// <summary>
        /// Whether the element is a literal text or a custom format specifier.
        /// </summary>
        public FormatElementType ElementType { get; private set; }

        /// <summary>
        /// The literal text, or the custom format specifier.
        /// </summary>
        [NotNull]
        public string Text { get; private set; }
    } // FormatElement
} // BriviNex.BaseLib.Formatting
