/*
 * Represents a failed operation as an exception that carries a negative integer error code
 * alongside the usual message and inner exception. All public constructors funnel into the
 * three-argument constructor, which requires the code to be negative and stores it. When no code
 * is given DefaultErrorCode is used, and when no message is given one is formatted from a resource
 * string. For runtime serialization, GetObjectData writes the code under the "ErrorCode" key and
 * the serialization constructor reads it back, so those two must use the same key.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1591
// ReSharper disable PartialMethodWithSinglePart
// ReSharper disable VirtualMemberNeverOverridden.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable UnusedParameter.Global

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Exceptions arising from performing operations.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.OperationModel.OperationExceptionInstances, BriviNex.BaseLibFactory, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Guid(GuidStrings.OperationException)]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_OperationException))]
    [CLSCompliant(true), Description("Exceptions arising from performing operations.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.Interoperability", "CX1429:ComInheritanceMembersFromAttribute",
        MessageId = "ManyInterfacesB")]
    [MembersFrom(typeof(_Exception))]
    [Designable]
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class OperationException : Exception, _OperationException
    {
        // Negative, so it satisfies the constructors' rule that error codes be below zero; it also
        // matches the DefaultValue on ErrorCode.
        public const int DefaultErrorCode = -1;

        // Produces code -1 with the resource-based default message for that code.
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException() :
            this(DefaultErrorCode)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException(int errorCode) :
            this(GetDefaultMessage(errorCode), errorCode)
        {
            // Zero and positive codes are rejected with ArgumentOutOfRangeException; this type
            // represents failures only.
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public OperationException([NotNull] [LocalizationRequired(true)] string message) :
            this(message, null)
        {
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) :
            this(message, DefaultErrorCode, innerException)
        {
            Contract.Requires<ArgumentNullException>(message != null, "message");
        }

        public OperationException([NotNull] [LocalizationRequired(true)] string message, int errorCode) :
            this(message, errorCode, null)
        {
            Contract.Requires<ArgumentNullException>(message != null, "message");
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");
        }

        public OperationException([LocalizationRequired(true)] [NotNull] string message, int errorCode, [CanBeNull] Exception innerException) :
            base(message, innerException)
        {
            Contract.Requires<ArgumentNullException>(message != null, "message");
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");

            ErrorCode = errorCode;
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // Reads the value stored by GetObjectData; renaming the key on only one side breaks
            // deserialization.
            ErrorCode = info.GetInt32("ErrorCode");
        }

        [NotNull]
        private static string GetDefaultMessage(int errorCode)
        {
            // Formats the resource string with the code as its single argument, using the current
            // culture.
            return String.Format(CultureInfo.CurrentCulture, Resource1.OperationException_GetDefaultMessage, errorCode);
        }

        [ValidValue(-2)]
        [Description("The code of the error, if available.")]
        [ValidValue(-1)]
        [DefaultValue(-1)]
        [ValidValue(Int32.MinValue)]
        public int ErrorCode { get; private set; }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);

            // Lets the base class store its standard exception data first, then appends the error
            // code under the key that the serialization constructor expects.
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", ErrorCode);
        }

        string _OperationException.DisplayString
        {
            // Gives COM clients the same text as ToString.
            get { return ToString(); }
        }


    }
}
