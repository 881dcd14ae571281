/*
 * Represents a format error raised when text cannot be parsed as an OPC-UA qualified name, as a
 * FormatException subtype that can also cross COM and serialization boundaries. All constructors
 * are internal, so only code in this assembly can throw it, while callers can still catch it as
 * FormatException. COM clients see it through the _UAQualifiedNameFormatException default
 * interface, whose display text comes from ToString.
 */
namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// The exception that is thrown when the string format of the OPC-UA qualified name is incorrect.
    /// </summary>
    [Designable]
    [Description("The exception that is thrown when the string format of the OPC-UA qualified name is incorrect.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Serializable, ComVisible(true), Guid("C163F819-B1EC-4C88-AF6D-58CF89BD75CA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAQualifiedNameFormatException))]
    public class UAQualifiedNameFormatException : FormatException, _UAQualifiedNameFormatException
    {
        /// <summary>
        /// Leaves the message to the default text supplied by the FormatException base.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException()
        {
        }

        /// <summary>
        /// The message is user-facing text, as LocalizationRequired marks, and is stored unchanged
        /// by the base class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException([NotNull, LocalizationRequired] string message)
            : base(message)
        {
        }

        /// <summary>
        /// A null innerException is accepted and simply leaves InnerException unset.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAQualifiedNameFormatException([NotNull, LocalizationRequired] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Needed because the type is Serializable and Exception implements ISerializable; without
        /// it, deserializing an instance fails because no matching constructor exists.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Explicit implementation, so DisplayString is reachable only through the interface (as
        /// COM clients use it), not as a public member of the class.
        /// </summary>
        string _UAQualifiedNameFormatException.DisplayString
        {
            // Recomputed on every read, so it reflects the current message, inner exception and
            // stack trace.
            get { return ToString(); }
        }
    }
}
