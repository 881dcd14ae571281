namespace BriviNex.BaseLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Text;
    using System.Xml.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Utilities;


    /// <summary>
    /// A basic class for "event args" classes (event handler method parameters) describing successful or unsuccessful
    /// operation.
    /// </summary>
    [Serializable]
    public class OperationEventArgs : EventArgs
    {
        /// <summary>
        /// Numerical error code of the error only. Positive number as a result of success, negative as a result of failure.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _errorCode;

        /// <summary>
        /// The exception, when the operation has failed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private Exception _exception;

        /// <summary>
        /// Creates an instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OperationEventArgs()
        {
            // Initialised here so Diagnostics is never null and DiagnosticsSummary and ToString
            // can read Count without a null check.
            Diagnostics = new System.Collections.ObjectModel.Collection<Exception>();
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            // This simple implementation handles null's correctly as well.
            // ReSharper disable once BaseObjectEqualsIsObjectEquals
            return object.Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] OperationEventArgs left, [CanBeNull] OperationEventArgs right)
        {
            // This simple implementation handles null's correctly as well.
            // ReSharper disable once BaseObjectEqualsIsObjectEquals
            return !object.Equals(left, right);
        }


        /// <summary>
        /// An arbitrary collection of additional diagnostics information that may include (but is not restricted to)
        /// individual items that had been rejected as part of the operation. Entries may be added both for an operation
        /// that has succeeded, as well as for an operation that has failed. However, warnings should only be placed into
        /// context exceptions of the operations have Success status. Implicitly initialized to an empty collection.
        /// </summary>
        [NotNull]
        [XmlIgnore]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [Description("Diagnostics information (such as warnings) assembled during the operation.")]
        public System.Collections.ObjectModel.Collection<Exception> Diagnostics
        {
            get { return _diagnostics; }
            // A null collection is rejected, so every reader may rely on Diagnostics being
            // non-null.
            set { System.Diagnostics.Contracts.Contract.Requires(value != null); _diagnostics = value; }
        }
        private System.Collections.ObjectModel.Collection<Exception> _diagnostics;


        /// <summary>
        /// Textual summary of diagnostics information, one message per line.
        /// </summary>
        [Description("Textual summary of diagnostics information, one message per line.")]
        [NotNull]
        public string DiagnosticsSummary
        {
            // Each entry becomes exactly one line ending in a newline. For example, two
            // diagnostics give "first\r\nsecond\r\n" on Windows, and none gives an empty string.
            get
            {
                // Fast path
                if (Diagnostics.Count == 0)
                    return "";

                // Normal processing
                StringBuilder b = new StringBuilder();
                foreach (var diagnostic in Diagnostics)
                {
                    // Do not use "AppendFormat", because the Message can contain characters such as { or }.
                    b.AppendLine(diagnostic.Message.MakeSingleLine());
                }
                return b.ToString();
            }
        }


        /// <summary>
        /// Gets the numerical error code of the error.
        /// </summary>
        [Description("Gets the numerical error code of the error.")]
        public int ErrorCode
        {
            get
            {
                // These two guarantees tie the code to the exception. With an exception the code
                // is zero or negative, and without one it is zero or positive.
                System.Diagnostics.Contracts.Contract.Ensures((Exception == null) || (_errorCode <= 0));
                System.Diagnostics.Contracts.Contract.Ensures((Exception != null) || (_errorCode >= 0));
                return _errorCode;
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // The field is assigned first, so the Exception setter below, which reads
                // ErrorCode, sees the new value and does not reset it.
                _errorCode = value;
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (_errorCode < 0)
                {
                    // An exception that is already set is kept, so a specific exception survives a
                    // later negative code. Only a missing one is replaced by a generic exception
                    // naming the code.
                    if (_exception == null)
                        Exception = new Exception(string.Format(CultureInfo.CurrentCulture, "A generic failure with error code {0} occurred.", _errorCode));
                }
                else if (_errorCode > 0)
                {
                    // A positive code means success, so any exception is dropped. Zero leaves the
                    // exception as it is.
                    Exception = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets a message that describes the current exception.
        /// </summary>
        [Description("Gets or sets a message that describes the current exception.")]
        [CanBeNull]
        public string ErrorMessage
        {
            get
            {
                // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
                if (Exception != null)
                    return Exception.Message;
                return null;
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            set
            {
                // Only the text survives, wrapped in a plain Exception. A null message clears the
                // failure, which turns Succeeded back to true.
                Exception = (value == null ? null : new Exception(value));
            }
        }

        /// <summary>
        /// Gets the current exception. Contains null reference when no exception.
        /// </summary>
        [Description("Gets the current exception. Contains null reference when no exception.")]
        [CanBeNull]
        [XmlIgnore]
        public Exception Exception
        {
            get { return _exception; }
            set
            {
                if (value == null)
                {
                    _exception = null;
                    // Keeps the rule that a missing exception implies a code of zero or above. For
                    // example, code -3 followed by Exception = null leaves code 0 and Succeeded
                    // true.
                    if (ErrorCode < 0)
                        ErrorCode = 0;
                }
                else
                {
                    _exception = value;
                    // Keeps the rule that an exception implies a code of zero or below. For
                    // example, code 7 followed by setting an exception leaves code 0.
                    if (ErrorCode > 0)
                        ErrorCode = 0;
                }
            }
        }

        /// <summary>
        /// Gets indication whether the operation has succeeded.
        /// </summary>
        [Description("Gets indication whether the operation has succeeded.")]
        [XmlIgnore]
        public bool Succeeded
        {
            // Success depends only on the exception being absent, so code 0 with no exception
            // counts as success.
            get { return Exception == null; }
        }


        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>;
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
        /// <returns>
        /// Value <c>true</c> if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so an instance of a derived class never equals a
            // base instance, even when their members match.
            if (obj.GetType() != GetType())
                return false;
            
            return Equals((OperationEventArgs)obj);
        }


        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            // ReSharper disable MemberCanBePrivate.Global
            int result = 0;
            // ErrorCode and ErrorMessage are combined with the 397 multiplier. Both properties can
            // change, so the hash changes with them, and an instance must not be mutated while it
            // is a key in a hash table.
            result = (result*397) ^ ErrorCode;
            // Note: Exception need not be taken into account here, because it is "tied" to the ErrorCode (although the property should not know about this connection).
            result = (result * 397) ^ ObjectUtilities.GetHashCode(ErrorMessage);
            return result;
            // ReSharper restore NonReadonlyFieldInGetHashCode
            // ReSharper restore MemberCanBePrivate.Global
        }


        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that represents the current <see cref="Object"/>.
        /// </returns>
        public override string ToString()
        {
            if (Succeeded)
            {
                int diagnosticsCount = Diagnostics.Count;
                // For example, a success with three diagnostics reads "Success (3 diagnostics)".
                return (diagnosticsCount == 0 ? "Success" : string.Format(CultureInfo.CurrentCulture, "Success ({0} diagnostics)", diagnosticsCount));
            }

            // Failed
            string result = ErrorMessage;
            // Use only the first paragraph of the error message
            string[] textParagraphs = result.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Split yields at least one element, so index 0 always exists. A message
            // "Timeout\r\nRetry later" is shown as "Timeout".
            result = textParagraphs[0];

            // The same code is printed in decimal and as eight hex digits. For example, -5 gives
            // "*** Failure -5 (0xFFFFFFFB): ...".
            return string.Format(CultureInfo.CurrentCulture, "*** Failure {0} (0x{0:X8}): {1}", ErrorCode, result);
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] OperationEventArgs other)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(other != null, "other");

            // Diagnostics play no part in equality, so results that differ only in their warnings
            // compare equal.
            return ((ErrorCode == other.ErrorCode) && (Equals(Exception, other.Exception)));
        }

        bool IsDiagnosticNotNull(int i)
        {
            return (Diagnostics[i] != null);
        }
    }
}
