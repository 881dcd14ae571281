/*
 * Signals malformed OPC-UA index range list text as a FormatException subtype;
 * UAIndexRangeListParser.Parse throws it with the message and inner exception of the parsing error
 * that TryParse returns. Every constructor is internal, so only this assembly can create
 * instances, while the serialization constructor lets the [Serializable] exception be rebuilt from
 * serialized data. COM clients read the exception text through the DisplayString member of the
 * _UAIndexRangeListFormatException interface.
 */
namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;
    #endregion

    /// <summary>
    /// The exception that is thrown when the string format of the OPC-UA index range list is incorrect.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("The exception that is thrown when the string format of the OPC-UA index range list is incorrect.")]
    [Guid("4013FA23-29D0-41C3-A3D3-05791B7B2D18")]
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ComDefaultInterface(typeof(_UAIndexRangeListFormatException))]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAIndexRangeListFormatException : FormatException, _UAIndexRangeListFormatException
    {
        #region Construction
        /// <summary>
        /// Parameterless form, which leaves the message to the FormatException default.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException()
        {
        }
        /// <summary>
        /// Sets only the message; the text is marked as needing localization, so callers pass a
        /// resource string.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([NotNull, LocalizationRequired]string message) : base(message)
        {
        }
        /// <summary>
        /// This is the overload Parse uses, forwarding the parsing error's message and its inner
        /// exception, which may be null.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([LocalizationRequired, NotNull]string message, [CanBeNull]Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Called by the runtime when the exception is deserialized; base FormatException restores
        /// the message and inner exception from the SerializationInfo.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([NotNull]SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
        #region _UAIndexRangeListFormatException Members
        /// <summary>
        /// Helps support the interface that includes the property in question.
        /// </summary>
        string _UAIndexRangeListFormatException.DisplayString
        {
            // Implemented explicitly, so the property is reachable only through the COM interface
            // and not on the class itself.
            get
            {
                // Exception.ToString yields the type name, the message, any inner exception and
                // the stack trace, which gives COM callers a fuller text than Message alone.
                return this.ToString();
            }
        }
        #endregion
    }
}
