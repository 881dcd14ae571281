using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Provides data for the operation events.
    /// </summary>
    [Description("Provides data for the operation events.")]
    [Serializable]
    [CLSCompliant(true)]
    [ComDefaultInterface(typeof(_OperationEventArgs))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E67A1551-97FC-4977-AE62-6BE38AFBB97B")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.OperationModel.OperationEventArgsInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
// ReSharper disable RedundantNameQualifier
    public partial class OperationEventArgs : EventArgs, _OperationEventArgs
// ReSharper restore RedundantNameQualifier
    {
        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OperationEventArgs()
            : this(null, default(int), new ExceptionCollection())
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OperationEventArgs([NotNull] OperationEventArgs eventArgs)
            : this(eventArgs.Exception, eventArgs.ErrorCode, new ExceptionCollection(eventArgs.Diagnostics))
        {
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private OperationEventArgs([CanBeNull] Exception exception, int errorCode, [NotNull] ExceptionCollection diagnostics)
        {
            // Together these two checks tie the error code to the exception: a non-null exception
            // needs a code of zero or below, and a null exception needs zero or above. For
            // example, (null, -3) fails the second check and (ex, 5) fails the first.
            Contract.Requires(exception == null || errorCode <= 0);
            Contract.Requires(exception != null || errorCode >= 0);
            ContractUtils.RequiresNotNull(diagnostics, "diagnostics");

            _exception = exception;
            _errorCode = errorCode;
            _diagnostics = diagnostics;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties (interface-specific)

        #region Diagnostics

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ExceptionCollection _diagnostics;

        /// <summary>
        /// Diagnostics information (such as warnings) assembled during the operation.
        /// </summary>
        [XmlIgnore]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [Description("Diagnostics information (such as warnings) assembled during the operation.")]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public ExceptionCollection Diagnostics
        {
            get { return _diagnostics; }
            set { _diagnostics = value; }
        }

        /// <summary>
        /// Count of diagnostic information elements assembled during the operation.
        /// </summary>
        [Description("Count of diagnostic information elements assembled during the operation.")]
        [DefaultValue(0)]
        public int DiagnosticsCount
        {
            // This throws if Diagnostics has been set to null, because the setter accepts null
            // without a check.
            get { return Diagnostics.Count; }
        }

        /// <summary>
        /// Textual summary of diagnostics information, one message per line.
        /// </summary>
        [Description("Textual summary of diagnostics information, one message per line.")]
        [DefaultValue("")]
        public string DiagnosticsSummary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return GetDiagnosticsSummary(OperationEventArgsValues.StatusRootDiagnosticsSummaryFormat);
            }
        }

        #endregion

        #region {Exception, ErrorCode, ErrorMessage, ErrorMessageBrief}

        /// <summary>
        /// Gets the numerical error code of the error.
        /// <para></para>
        /// <note type="implementnotes">
        /// This is the backing property. There is a public facade around it. It is backing
        /// property in order to support the exposure of an additional property instead of the field itself (in the
        /// public Property Browser).
        /// </note>
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _errorCode;

        /// <summary>
        /// Gets the numerical error code of the error.
        /// </summary>
        [ValidValue(0)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(Int32))]
        [DefaultValue(0)]
        [Description("Gets the numerical error code of the error.")]
        public int ErrorCode
        {
            get { return _errorCode; }

            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                if (value == _errorCode) return;
                _errorCode = value;

                // The setter keeps the invariant in one direction only: a negative code gets a
                // default exception if none exists, a positive code drops any exception, and zero
                // leaves the exception as it is.
                if (_errorCode < 0)
                {
                    // Negative error code needs an Exception object - create a default.
                    if (_exception == null)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture, "A generic failure with error code {0} occurred.", _errorCode);
                        // This assigns through the Exception property rather than the field. Since
                        // _errorCode is already negative, that setter leaves it unchanged.
                        Exception = new Exception(message);
                    }
                }
                else if (_errorCode > 0)
                {
                    // Positive error code should not have an Exception.
                    Exception = null;
                }
                // "else"... means "0", which is ok besides Exception.
            }
        }

        /// <summary>
        /// Gets or sets a message that describes the current exception.
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValue(null)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [Description("Gets or sets a message that describes the current exception.")]
        [DefaultValue(null)]
        public string ErrorMessage
        {
            get
            {
                return _exception == null ? null : _exception.Message; 
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // The comparison is by message text, so setting the current message again keeps
                // the existing exception object. A different message replaces it with a plain
                // Exception, which discards any inner exception or derived type.
                if (value == this.ErrorMessage) return;
                Exception = value == null ? null : new Exception(value);
            }
        }

        /// <summary>
        /// The first line of the error message.
        /// </summary>
        [Description("The first line of the error message.")]
        [DefaultValue(null)]
        public string ErrorMessageBrief
        {
            // A null message gives an empty string rather than null, so this never returns null
            // even though DefaultValue is null.
            get { return (ErrorMessage == null) ? "" : ErrorMessage.FirstLine();  }
        }

        #endregion

        #region Exception

        /// <summary>
        /// Gets the current exception. Contains null reference when no exception.
        /// <para></para>
        /// <note type="implementnotes">
        /// This is the backing property. There is a public facade around it. It is backing
        /// property in order to support the exposure of an additional property instead of the field itself (in the
        /// public Property Browser).
        /// </note>
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Exception _exception;

        /// <summary>
        /// Gets the current exception. Contains null reference when no exception.
        /// </summary>
        [XmlIgnore]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("Gets the current exception. Contains null reference when no exception.")]
        [PropertyBehavior(true)]
        [DefaultValue(null)]
        public Exception Exception
        {
            get { return _exception; }
            set
            {
                // Reference comparison means assigning the same instance again is a no-op, while
                // an equal but different exception still replaces it.
                if (value == _exception) return;

                if (value == null)
                {
                    // null Exception means success - ErrorCode will be forced to 0
                    if (_errorCode < 0) _errorCode = 0;
                    _exception = null;
                }
                else
                {
                    // non-null Exception means failure - a positive ErrorCode will be reset to 0
                    if (_errorCode > 0) _errorCode = 0;
                    _exception = value;
                }
            }
        }


        #endregion

        #region Succeeded

        /// <summary>
        /// Gets indication whether the operation has succeeded.
        /// </summary>
        [XmlIgnore]
        [Description("Gets indication whether the operation has succeeded.")]
        [DefaultValue(true)]
        public bool Succeeded
        {
            // Success depends only on the exception, not on the error code, so a positive code
            // still counts as success.
            get { return (Exception == null); }
        }

        #endregion

        #endregion

        #region object override

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="obj">An object to compare with this object.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a derived instance never equals a base instance
            // even if their members match.
            if (obj.GetType() != this.GetType()) return false;

            return Equals((OperationEventArgs) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-by-397 mix wrap on overflow instead of throwing.
            // Diagnostics are left out of the hash, matching MembersEqual.
            unchecked
            {
                int hashCode = 0;
                hashCode = (hashCode * 397) ^ ErrorCode;
                hashCode = (hashCode*397) ^ ObjectUtilities.GetHashCode(ErrorMessage);
                return hashCode;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        public override string ToString()
        {
            if (Succeeded)
            {
                // A successful result can still carry a positive code, shown in both decimal and
                // hex. For example, 255 prints as "Success 255 (0x000000FF)".
                if (ErrorCode != 0)
                    return String.Format(CultureInfo.CurrentCulture, "Success {0} (0x{0:X8})", ErrorCode);
                if (DiagnosticsCount != 0)
                    return String.Format(CultureInfo.CurrentCulture, "Success ({0} diagnostics)", DiagnosticsCount);
                return "Success";
            }

            // Code 0 with an exception omits the code. A negative code such as -1 prints in hex as
            // 0xFFFFFFFF.
            return String.Format(CultureInfo.CurrentCulture,
                ErrorCode == 0 ? "*** Failure: {1}" : "*** Failure {0} (0x{0:X8}): {1}",
                ErrorCode, ErrorMessageBrief);
        }

        #endregion

        #region _OperationEventArgs Members

        string _OperationEventArgs.DisplayString
        {
            get { return ToString(); }
        }

        #endregion

        #region Helpers

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] OperationEventArgs other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            return MembersEqual(other);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] OperationEventArgs operationEventArgs)
        {
            ContractUtils.RequiresNotNull(operationEventArgs, "operationEventArgs");
            // Equality compares only ErrorCode and ErrorMessage. Diagnostics and the identity of
            // the exception object are ignored.
            return ObjectUtilities.Equals(operationEventArgs.ErrorCode, ErrorCode) &&
                   ObjectUtilities.Equals(operationEventArgs.ErrorMessage, ErrorMessage);
        }


        #endregion

        #region Diagnostics infrastructure


        protected void ResetDiagnostics()
        {
            Diagnostics.Clear();
        }

        // The designer uses this to serialize Diagnostics only when it holds entries.
        protected bool ShouldSerializeDiagnostics()
        {
            return (DiagnosticsCount != 0);
        }

        #endregion

        #region _OperationEventArgs Members

        Type _OperationEventArgs.GetType()
        {
            return this.GetType();
        }

        #endregion
    }
}
