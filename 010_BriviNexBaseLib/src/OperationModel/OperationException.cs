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
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.OperationModel
{
    #region Class OperationException

    /// <summary>
    /// Exceptions arising from performing operations.
    /// </summary>
    [Description("Exceptions arising from performing operations.")]
    [CLSCompliant(true)]
    [Serializable]
    [ComDefaultInterface(typeof(_OperationException))]
    [ClassInterface(ClassInterfaceType.None)]
    [MembersFrom(typeof(_Exception))]
    [SuppressMessage("BriviNex.Interoperability", "CX1429:ComInheritanceMembersFromAttribute", MessageId = "ManyInterfacesB")]
    [Guid("82ADE793-CBA7-4859-98F6-FC846DF49ACA")]
    [ComVisible(true)]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.OperationModel.OperationExceptionInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OperationException : Exception, _OperationException
    {
        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <seealso cref="DefaultErrorCode"/>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException()
            : this(DefaultErrorCode)
        {
        }

        /// <summary>
        /// Constructor taking an error code.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException(int errorCode)
            : this(errorCode, null)
        {
            // Only negative codes are accepted, which matches the object invariant. Zero or any
            // positive value throws ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");
        }

        /// <summary>
        /// Constructor taking an error code and an inner exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException(int errorCode, [CanBeNull] Exception innerException)
            : this(GetDefaultMessage(errorCode), errorCode, innerException)
        {
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");
        }

        /// <summary>
        /// Constructor taking a message.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public OperationException([NotNull] [LocalizationRequired(true)] string message)
            : this(message, null)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Constructor taking a message and an inner exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([LocalizationRequired(true)] [NotNull] string message, [CanBeNull] Exception innerException)
            : this(message, DefaultErrorCode, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Constructor, taking a message and an error code.
        /// </summary>
        public OperationException([NotNull] [LocalizationRequired(true)] string message, int errorCode)
            : this(message, errorCode, null)
        {
            ContractUtils.RequiresNotNull(message, "message");
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public OperationException(
            [NotNull] [LocalizationRequired(true)] string message,
            int errorCode,
            [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
            Contract.Requires<ArgumentOutOfRangeException>(errorCode < 0, "errorCode");

            // The property setter is private, so after construction the code changes only through
            // deserialization.
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">The data for serializing or deserializing the object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream, and
        /// provides an additional caller-defined context.</param>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        public OperationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");

            // This reads the value written under the same "ErrorCode" key in GetObjectData. If
            // that name changes in one place, deserialization throws.
            ErrorCode = info.GetInt32("ErrorCode");
        }

        #endregion

        #region Public constants

        /// <summary>
        /// Default error code to be used when error code is not provided (is less than 0).
        /// </summary>
        public const int DefaultErrorCode = -1;

        #endregion

        #region Public Properties (interface-specific)

        #region ErrorCode

        [NotNull]
        private static string GetDefaultMessage(int errorCode)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // For example, -5 produces "An operation failure with error code -5 occurred."
            return (String.Format(CultureInfo.CurrentCulture, "An operation failure with error code {0} occurred.",
                errorCode));
        }

        /// <summary>
        /// The code of the error, if available.
        /// </summary>
        [Description("The code of the error, if available.")]
        [DefaultValue(DefaultErrorCode)]
        [ValidValue(-1)]
        [ValidValue(-2)]
        [ValidValue(int.MinValue)]
        public int ErrorCode
        {
            get; private set;
        }

        #endregion

        #endregion

        #region object override

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:SerializationInfo"/>
        /// with information about the exception.
        /// </summary>
        /// <param name="info">The data for serializing or deserializing the object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream, and
        /// provides an additional caller-defined context.</param>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The base call must run so that message, inner exception and stack are stored along
            // with the error code.
            base.GetObjectData(info, context);

            info.AddValue("ErrorCode", ErrorCode);
        }

        #endregion

        #region Contract invariant

        // CodeContracts: Object invariant.
        [ContractInvariantMethod]
        [UsedImplicitly]
        // ReSharper disable UnusedMember.Local
        private void ObjectInvariant()
        {
            // The invariant holds because every public constructor requires a negative code, and
            // DefaultErrorCode is -1.
            Contract.Invariant(ErrorCode < 0);
        }
        // ReSharper restore UnusedMember.Local

        #endregion

        #region _OperationException Members

        string _OperationException.DisplayString
        {
            get { return ToString(); }
        }

        #endregion
    }

    #endregion
}
