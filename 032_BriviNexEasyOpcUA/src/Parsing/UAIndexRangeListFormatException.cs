/*
 * Exception raised when text cannot be read as an OPC-UA index range list; it derives from
 * FormatException, so handlers written for FormatException also catch it. Every constructor is
 * internal, so only this assembly creates instances. COM clients reach it through
 * _UAIndexRangeListFormatException because ClassInterfaceType.None suppresses an automatic class
 * interface. The message constructors demand a non-null message, and the serialization constructor
 * restores state from SerializationInfo.
 */
using JetBrains.Annotations;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.ValueConverters;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// The exception that is thrown when the string format of the OPC-UA index range list is incorrect.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Guid("4013FA23-29D0-41C3-A3D3-05791B7B2D18")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAIndexRangeListFormatException))]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Description("The exception that is thrown when the string format of the OPC-UA index range list is incorrect.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class UAIndexRangeListFormatException : FormatException, _UAIndexRangeListFormatException
    {
        /// <summary>
        /// Leaves the message to FormatException's default text, with no inner exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException()
        {
        }

        /// <summary>
        /// The base constructor receives the message first; the null check in the body then rejects
        /// a null message after that call.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([NotNull, LocalizationRequired(true)] string message)
            : base(message)
        {
            ContractUtils.RequiresNotNull(message, nameof(message));
        }

        /// <summary>
        /// Keeps innerException as the cause, which may be null; only the message is required.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([NotNull, LocalizationRequired(true)] string message,
            [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, nameof(message));
        }

        /// <summary>
        /// Called during deserialization to rebuild Message, InnerException and the other Exception
        /// fields from info, which must not be null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAIndexRangeListFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, nameof(info));
        }

        /// <summary>
        /// Gives COM clients, who see the object only through the interface, the ToString text:
        /// type name, message, any inner exception and the stack trace.
        /// </summary>
        string _UAIndexRangeListFormatException.DisplayString
        {
            get
            { return ToString(); }
        }
    }
}
