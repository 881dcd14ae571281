using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
/// <summary>
/// OperationEventArgs.
/// </summary>
[Serializable]
public partial class OperationEventArgs : EventArgs
{
    /// <summary>
    /// Error code.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _errorCode;

    /// <summary>
    /// Exception.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private Exception? _exception;

    /// <summary>
    /// Default constructor. Initializes a new instance of the <see cref="OperationEventArgs"/> class.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public OperationEventArgs()
    {
        // public property Diagnostics is initialized here. It is NotNull.
        this.Diagnostics = new Collection<Exception>();
    }

    /// <summary>
    /// Equity operator.
    /// </summary>
    public static bool operator ==([CanBeNull] OperationEventArgs? left, [CanBeNull] OperationEventArgs? right)
    {
        // Calls object.Equals, which handles the null cases and then uses the overridden Equals.
        return Equals(left, right);
    }

    /// <summary>
    /// Inequality operator.
    /// </summary>
    public static bool operator !=([CanBeNull] OperationEventArgs? left, [CanBeNull] OperationEventArgs? right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Diagnostics information records assembled during the operation.
    /// </summary>
    [XmlIgnore]
    [Description("Diagnostics information (such as warnings) assembled during the operation.")]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public Collection<Exception> Diagnostics { get; set; }

    /// <summary>
    /// Diagnostics summary.
    /// </summary>
    [Description("Textual summary of diagnostics information, one message per line.")]
    [NotNull]
    public string DiagnosticsSummary
    {
        get
        {
            // Promises a non-null result to the contract checker; GetDiagnosticsSummary must never
            // return null.
            ContractUtils.EnsuresNotNullResult<string>();

            return this.GetDiagnosticsSummary();
        }
    }

    /// <summary>
    /// Error code.
    /// </summary>
    [Description("Gets the numerical error code of the error.")]
    public int ErrorCode
    {
        get
        {
            // Sign convention: negative means failure, positive means success with a status, and 0
            // is neutral.
            return this._errorCode;
        }
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        set
        {
            // The field is set before the exception is synced, so the Exception setter's reset of
            // ErrorCode sees the new value.
            this._errorCode = value;
            if (this._errorCode < 0)
            {
                // An exception that was already set is kept; a generic one is made only when none
                // exists, so a negative code always implies an exception.
                if (this._exception == null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture,
                                                   "A generic failure with error code {0} occurred.", this._errorCode);
                    // Here ErrorCode is negative, so the Exception setter does not reset it to 0.
                    this.Exception = new Exception(message);
                }
            }
            else if (this._errorCode > 0)
            {
                // Erase previous exception state
                this.Exception = null;
            }
        }
    }

    /// <summary>
    /// Error message.
    /// </summary>
    [CanBeNull]
    [Description("Gets or sets a message that describes the current exception.")]
    public string? ErrorMessage
    {
        get
        {
            return this._exception == null ? null : this._exception.Message;
        }
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        set
        {
            // Replaces any existing exception with a new one holding only the message; a null
            // message clears the exception.
            this.Exception = value == null ? null : new Exception(value);
        }
    }

    /// <summary>
    /// Exception which occurred during the operation.
    /// </summary>
    [XmlIgnore]
    [Description("Gets the current exception. Contains null reference when no exception.")]
    [CanBeNull]
    public Exception? Exception
    {
        get
        {
            return this._exception;
        }
        set
        {
            if (value == null)
            {
                this._exception = null;
                // Clearing the exception removes a negative code, so there is never a failure code
                // without an exception.
                if (this.ErrorCode < 0)
                    this.ErrorCode = 0; // Satisfies contracts
            }
            else
            {
                this._exception = value;
                // Setting an exception drops a positive success code; negative codes are kept, so
                // a specific failure code survives.
                if (this.ErrorCode > 0)
                    this.ErrorCode = 0; // Satisfies contracts
            }
        }
    }

    /// <summary>
    /// Gets whether the operation has succeeded.
    /// </summary>
    [XmlIgnore]
    [Description("Gets indication whether the operation has succeeded.")]
    public bool Succeeded => this.Exception == null;

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// 	<c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals([CanBeNull] object? obj)
    {
        // Null, identity and exact type are checked first so the protected Equals below always
        // gets a non-null object of the same type.
        if (ReferenceEquals(null, obj))
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        if (obj.GetType() != this.GetType())
            return false;
        return this.Equals((OperationEventArgs) obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"></see> is suitable for use in hashing algorithms and data structures like a hash table.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"></see>.
    /// </returns>
    public override int GetHashCode()
    {
        int cumulativeHashcode = 0;
        unchecked
        {
            // Multiplying by 397 and XORing mixes the fields in order; unchecked lets the product
            // wrap instead of throwing on overflow.
            cumulativeHashcode = (cumulativeHashcode * 397) ^ this.ErrorCode;
            // Diagnostics is left out of the hash; equal objects still hash equally because it
            // only narrows equality.
            cumulativeHashcode = (cumulativeHashcode * 397) ^ ObjectUtilities.GetHashCode(this.ErrorMessage);
        }
        return cumulativeHashcode;
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">Another object to compare to.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool Equals([NotNull] OperationEventArgs other)
    {
        ContractUtils.RequiresNotNull(other, nameof(other));

        // Diagnostics is compared by reference, so two instances holding separate but identical
        // collections are not equal.
        return this.Diagnostics == other.Diagnostics && this.ErrorCode == other.ErrorCode && this.ErrorMessage == other.ErrorMessage;
    }

    private bool IsDiagnosticNotNull(int index)
    {
        return this.Diagnostics[index] != null;
    }
}

} // namespace BriviNex.BaseLib
