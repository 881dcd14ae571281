/*
 * Defines the error raised when text cannot be read as an OPC-UA node ID, as a FormatException
 * that COM clients can see through the _UANodeIdFormatException interface. Warning 1591 (missing
 * XML comments) is switched off for the file. All four constructors are internal and pass straight
 * to the base class. The class adds no state, so serialization and equality rest on the base
 * exception.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// The exception that is thrown when the string format of the OPC-UA node ID is incorrect.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdFormatException))]
    [Description("The exception that is thrown when the string format of the OPC-UA node ID is incorrect.")]
    [Guid("7AFA22BC-070F-4266-B286-3D910F91F5FC")]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [ComVisible(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UANodeIdFormatException : FormatException, _UANodeIdFormatException
    {
        /// <summary>
        /// Leaves the message to the FormatException default text.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException()
            : base()
        {
        }

        /// <summary>
        /// The message is marked as required to be non-null and localizable, so it should come from
        /// resources rather than literals.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UANodeIdFormatException([NotNull, LocalizationRequired(true)] string message)
            : base(message)
        {
        }

        /// <summary>
        /// The inner exception may be null, in which case the exception simply has no inner
        /// exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UANodeIdFormatException([NotNull, LocalizationRequired(true)] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor for the [Serializable] attribute; the base class restores
        /// all state, since this class declares no fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Explicit implementation, so DisplayString is reachable only through the interface, which
        /// is the view COM clients get.
        /// </summary>
        string _UANodeIdFormatException.DisplayString
        {
            // Exception.ToString gives the type name, message, inner exception and stack trace.
            get { return ToString(); }
        }
    }
}
