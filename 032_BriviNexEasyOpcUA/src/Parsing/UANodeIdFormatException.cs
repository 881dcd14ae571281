/*
 * Defines the FormatException subtype raised when text cannot be read as an OPC-UA node ID,
 * holding nothing beyond the standard message and inner exception. Its constructors are internal,
 * while other code can still catch it as a FormatException. The serialization constructor lets it
 * cross serialization boundaries, and DisplayString gives COM clients its ToString() text.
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
    /// The exception that is thrown when the string format of the OPC-UA node ID is incorrect.
    /// </summary>
    [Serializable]
    [Description("The exception that is thrown when the string format of the OPC-UA node ID is incorrect.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("7AFA22BC-070F-4266-B286-3D910F91F5FC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdFormatException))]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANodeIdFormatException : FormatException, _UANodeIdFormatException
    {
        #region Constructors

        /// <summary>
        /// With no message given, the text is the default message that FormatException supplies.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException()
        {
        }
        
        /// <summary>
        /// A message is required here, and no inner exception is recorded.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UANodeIdFormatException([NotNull] [LocalizationRequired(true)] string message) : base(message)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// innerException may be null, in which case InnerException simply stays null.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UANodeIdFormatException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) : base(
            message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }
        
        /// <summary>
        /// Restores the message and inner exception from serialized data; the class keeps no fields
        /// of its own, so there is nothing more to read.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UANodeIdFormatException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");
        }
        
        #endregion

        #region ComVisible-specific

        /// <summary>
        /// As an explicit interface member it is reachable only through the COM default interface;
        /// it returns ToString(), with the type name, message and any inner exceptions.
        /// </summary>
        string _UANodeIdFormatException.DisplayString
        {
            get { return ToString(); }
        }

        #endregion
    }
}
