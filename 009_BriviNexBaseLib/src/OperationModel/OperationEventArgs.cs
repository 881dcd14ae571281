/*
 * Holds the outcome of an operation as an error code, an optional exception and a collection of
 * diagnostics. The ErrorCode and Exception setters keep code and exception consistent: a negative
 * code goes with a failure exception, a positive code goes with no exception, and zero fits
 * either. ErrorMessage, ErrorMessageBrief, Succeeded and ToString are all derived from these two
 * values rather than stored. Equality and hashing look only at the error code and message text.
 * Diagnostics is kept separately and takes part only in DiagnosticsCount, DiagnosticsSummary and
 * the success text of ToString.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

#pragma warning disable 1591
// ReSharper disable PartialMethodWithSinglePart
// ReSharper disable VirtualMemberNeverOverridden.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable UnusedParameter.Global

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Provides data for the operation events.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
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
    [Instances("BriviNex.BaseLibFactory.OperationModel.OperationEventArgsInstances, BriviNex.BaseLibFactory, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Guid(GuidStrings.OperationEventArgs)]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_OperationEventArgs))]
    [CLSCompliant(true), Description("Provides data for the operation events.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Designable]
    [Serializable]
    public class OperationEventArgs : EventArgs, _OperationEventArgs
    {
        // Backing store for Diagnostics; the private constructor and the Diagnostics setter both
        // reject null, so readers dereference it without checks.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private ExceptionCollection _diagnostics;

        // Sign is kept in step with _exception: while an exception is set the code is zero or
        // negative, and while none is set it is zero or positive.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _errorCode;

        // Null means the operation succeeded; Succeeded and ErrorMessage are read from this field
        // through the Exception property.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private Exception _exception;

        // Starts in the success state with code 0 and an empty diagnostics collection, so ToString
        // returns "Success".
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OperationEventArgs() :
            this(null, 0, new ExceptionCollection())
        {
        }

        // Assigns the code and exception fields directly, bypassing the synchronizing setters, so
        // any caller must pass a pair that already matches the sign rule.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private OperationEventArgs([CanBeNull] Exception exception, int errorCode, [NotNull] ExceptionCollection diagnostics)
        {
            _exception = exception;
            _errorCode = errorCode;
            // Goes through the property rather than the field so that the non-null precondition on
            // diagnostics is enforced.
            Diagnostics = diagnostics;
        }

        // The static object.Equals returns true when both sides are null and false when only one
        // is, and otherwise calls the virtual Equals(object).
        public static bool operator ==([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            // ReSharper disable once PossibleNullReferenceException
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            // ReSharper disable once PossibleNullReferenceException
            return !Equals(left, right);
        }

        // Excluded from XML serialization and ignored by Equals and GetHashCode, so two instances
        // that differ only in diagnostics compare equal.
        [XmlIgnore]
        [SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Diagnostics information (such as warnings) assembled during the operation.")]
        public ExceptionCollection Diagnostics
        {
            get
            {
                return _diagnostics;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                _diagnostics = value;
            }
        }

        // Reads the count from Diagnostics on every call; it is never cached.
        [Description("Count of diagnostic information elements assembled during the operation.")]
        [DefaultValue(0)]
        public int DiagnosticsCount
        {
            get
            {
                Contract.Ensures(Contract.Result<int>() == Diagnostics.Count);

                return Diagnostics.Count;
            }
        }

        [Description("Textual summary of diagnostics information, one message per line.")]
        [DefaultValue("")]
        public string DiagnosticsSummary
        {
            get
            {
                // With no diagnostics this returns an empty string without building anything.
                if (DiagnosticsCount == 0)
                    return "";

                var builder = new StringBuilder();
                foreach (var exception in Diagnostics)
                {
                    // MakeSingleLine flattens each message so that one diagnostic takes exactly
                    // one output line; AppendLine leaves a line terminator after every entry,
                    // including the last.
                    builder.AppendLine(exception.Message.MakeSingleLine());
                }
                return builder.ToString();
            }
        }

        // The setter may create or clear Exception, and the Exception setter may reset this code
        // to 0, so the two properties must be changed with that interaction in mind.
        [ValidValue(0)]
        [ValidValues(typeof(int))]
        [Description("Gets the numerical error code of the error.")]
        [DefaultValue(0)]
        [PropertyBehavior(true)]
        public int ErrorCode
        {
            get
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse
                Contract.Ensures((Exception == null) || (Contract.Result<int>() <= 0));
                Contract.Ensures((Exception != null) || (Contract.Result<int>() >= 0));

                return _errorCode;
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse
                // ReSharper disable HeuristicUnreachableCode

                if (value == _errorCode) return;

                _errorCode = value;
                if (_errorCode < 0)
                {
                    // A negative code keeps any exception already present together with its
                    // message. Only when there is none is a generic one created; for example, -5
                    // yields "A generic failure with error code -5 occurred."
                    if (_exception == null)
                    {
                        var message = String.Format(CultureInfo.CurrentCulture,
                            "A generic failure with error code {0} occurred.", _errorCode);
                        Exception = new Exception(message);
                    }
                }
                else if (_errorCode > 0)
                {
                    // A positive code means success, so the exception is cleared. The Exception
                    // setter only resets negative codes, so the positive value just stored
                    // survives. A new value of zero leaves the exception as it is.
                    Exception = null;
                }
            }
        }

        // Has no backing field of its own; it reads and writes through Exception.
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        [ValidValues(typeof(string))]
        [Description("Gets or sets a message that describes the current exception.")]
        [DefaultValue(null)]
        public string ErrorMessage
        {
            get
            {
                return Exception == null ? null : Exception.Message;
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // Compares the text, so assigning the message already held keeps the existing
                // exception object and its type instead of swapping in a plain Exception.
                if (value == ErrorMessage)
                    return;

                // A non-null message becomes a new plain Exception, which through the Exception
                // setter resets a positive code to 0. Null clears the exception and resets a
                // negative code to 0.
                Exception = (value == null) ? null : new Exception(value);
            }
        }

        [Description("The first line of the error message.")]
        [DefaultValue(null)]
        public string ErrorMessageBrief
        {
            get
            {
                // Returns an empty string, not null, when there is no exception.
                return (ErrorMessage == null) ? "" : ErrorMessage.FirstLine();
            }
        }

        // Marked XmlIgnore, so in XML the failure state is carried only by ErrorCode and by the
        // message text in ErrorMessage.
        [XmlIgnore]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("Gets the current exception. Contains null reference when no exception.")]
        [PropertyBehavior(true)]
        [DefaultValue(null)]
        public Exception Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse
                if (ReferenceEquals(value, _exception))
                    return;

                if (value == null)
                {
                    // Clearing the exception means success, which cannot carry a negative code, so
                    // that code drops to 0; a positive code is kept.
                    if (_errorCode < 0)
                    {
                        _errorCode = 0;
                    }
                    _exception = null;
                }
                else
                {
                    // Setting an exception means failure, which cannot carry a positive code, so
                    // that code drops to 0. A negative code is kept; for example, -3 stays -3 when
                    // an exception is assigned.
                    if (_errorCode > 0)
                    {
                        _errorCode = 0;
                    }
                    _exception = value;
                }
            }
        }

        [XmlIgnore]
        [DefaultValue(true)]
        [Description("Gets indication whether the operation has succeeded.")]
        public bool Succeeded
        {
            get
            {
                // Success is defined purely by the absence of an exception; the error code does
                // not enter into it.
                Contract.Ensures(Contract.Result<bool>() == (Exception == null));

                return Exception == null;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance, even with the same code and message.
            if (obj.GetType() != GetType()) return false;
            return Equals((OperationEventArgs) obj);
        }

        public override int GetHashCode()
        {
            var result = 0;
            // Uses the same two members as MembersEqual, so equal instances hash alike.
            // Diagnostics is left out of both.
            result = result * 397 ^ ErrorCode;
            result = result * 397 ^ ObjectUtilities.GetHashCode(ErrorMessage);
            return result;
        }

        public override string ToString()
        {
            // Examples: a success with code 5 gives "Success 5 (0x00000005)". A success with code
            // 0 and two diagnostics gives "Success (2 diagnostics)". The diagnostic count appears
            // only when the code is 0.
            if (Succeeded)
            {
                if (ErrorCode != 0)
                    return String.Format(CultureInfo.CurrentCulture, "Success {0} (0x{0:X8})", ErrorCode);
                if (DiagnosticsCount != 0)
                    return String.Format(CultureInfo.CurrentCulture, "Success ({0} diagnostics)", DiagnosticsCount);
                return "Success";
            }
            // A failure with code -1 gives "*** Failure -1 (0xFFFFFFFF): " followed by the first
            // line of the message, since X8 prints the two's-complement bits. A failure with code
            // 0 omits both numbers.
            return String.Format(CultureInfo.CurrentCulture, ErrorCode == 0 ? "*** Failure: {1}" :
                "*** Failure {0} (0x{0:X8}): {1}", ErrorCode, ErrorMessageBrief);
        }

        string _OperationEventArgs.DisplayString
        {
            // Gives COM clients the same text as ToString.
            get { return ToString(); }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] OperationEventArgs other)
        {
            // Reached from Equals(object) only after the null and exact-type checks, so the
            // argument here is non-null and of the same runtime type.
            Contract.Requires<ArgumentNullException>(other != null, "other");
            return MembersEqual(other);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] OperationEventArgs operationEventArgs)
        {
            Contract.Requires<ArgumentNullException>(operationEventArgs != null, "operationEventArgs");
            // Compares the code and the message text only, so exceptions of different types or
            // with different inner exceptions are equal when their messages match.
            return operationEventArgs.ErrorCode == ErrorCode && ObjectUtilities.VirtualEquals(operationEventArgs.ErrorMessage, ErrorMessage);
        }

        protected void ResetDiagnostics()
        {
            // Empties the existing collection in place rather than replacing it, so anyone holding
            // the same collection reference sees it cleared too.
            Diagnostics.Clear();
        }

        // Follows the component-model ShouldSerialize naming for Diagnostics, reporting a
        // non-default value only when at least one diagnostic is present.
        protected bool ShouldSerializeDiagnostics()
        {
            return DiagnosticsCount != 0;
        }

        Type _OperationEventArgs.GetType()
        {
            // Exposes the runtime type to COM clients through the interface.
            return GetType();
        }
    }
}
