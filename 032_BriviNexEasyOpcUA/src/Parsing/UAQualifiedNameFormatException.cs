/*
 * Defines the FormatException subtype for text that does not parse as an OPC-UA qualified name; it
 * holds only the standard message and inner exception. Its four internal constructors cover the
 * default case, a message, a message with an inner exception, and deserialization. The
 * DisplayString member passes ToString() through to COM clients.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// The exception that is thrown when the string format of the OPC-UA qualified name is incorrect.
    /// </summary>
    [Serializable]
    [Description("The exception that is thrown when the string format of the OPC-UA qualified name is incorrect.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("C163F819-B1EC-4C88-AF6D-58CF89BD75CA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAQualifiedNameFormatException))]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAQualifiedNameFormatException : FormatException, _UAQualifiedNameFormatException
    {
        #region Constructors

        /// <summary>
        /// With no message given, FormatException supplies its own default text.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException()
        {
        }
        
        /// <summary>
        /// A null message is rejected, and InnerException stays null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAQualifiedNameFormatException([NotNull] [LocalizationRequired(true)] string message)
            : base(message)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// innerException may be null and is then simply absent from the chain.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAQualifiedNameFormatException([NotNull] [LocalizationRequired(true)] string message,
            [CanBeNull] Exception innerException) : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }
        
        /// <summary>
        /// Only base state is restored, because the type adds no serialized fields of its own.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAQualifiedNameFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");
        }

        #endregion

        #region ComVisible-specific

        /// <summary>
        /// Reachable from COM only through _UAQualifiedNameFormatException, being an explicit
        /// implementation; it returns ToString(), which includes the type name, the message and any
        /// inner exceptions.
        /// </summary>
        string _UAQualifiedNameFormatException.DisplayString
        {
            get { return ToString(); }
        }

        #endregion
    }
}
