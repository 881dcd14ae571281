/*
 * Exposes UABrowsePathFormatException to COM through _UABrowsePathFormatException, which returns
 * ToString as the display text and the format error as a concrete StringParsingError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Interface and class declaration

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UABrowsePathFormatException))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Guid("5859AD27-4F45-4717-A7F1-430A2BEE0018")]
    public partial class UABrowsePathFormatException : _UABrowsePathFormatException
    {
        string _UABrowsePathFormatException.DisplayString
        {
            get { return ToString(); }
        }

        StringParsingError _UABrowsePathFormatException.FormatError
        {
            // Works only when the stored error is a StringParsingError; any other
            // IStringParsingError implementation makes the cast throw InvalidCastException.
            get { return (StringParsingError)FormatError; }
        }
    }

    #endregion
}
