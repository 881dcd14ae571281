using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A class to represent the result of an operation.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.OperationResultInstances, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class OperationResult
    {
        #region Member Variables

        /// <summary>
        /// Diagnostics information assembled during the operation; never null.
        /// </summary>
        private Collection<Exception> _Diagnostics;


        /// <remarks/>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [XmlIgnore]
        [Description("Diagnostics information (such as warnings) assembled during the operation.")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public Collection<Exception> Diagnostics
        {
            get
            {
                return this._Diagnostics;
            }
            set
            {
                Contract.Requires(value != null);
                this._Diagnostics = value;
            }
        }

        /// <remarks/>
        [Description("Textual summary of diagnostics information, one message per line.")]
        [NotNull]
        public string DiagnosticsSummary
        {
            get
            {
                if (this.Diagnostics.Count == 0)
                {
                    return "";
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (Exception e in this.Diagnostics)
                    {
                        sb.AppendLine(e.Message.MakeSingleLine());
                    }
                    return sb.ToString();
                }
            }
        }

        /// <remarks/>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ErrorCode;

        /// <remarks/>
        [Description("Gets or sets the numerical error code of the error..")]
        public int ErrorCode
        {
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // The field is stored before the checks so that the Exception setter, which reads
                // ErrorCode, sees the new value.
                this._ErrorCode = value;
                // A negative code means failure. If no exception is present yet, a generic one is
                // created so that Succeeded becomes false; an existing exception is kept. Example:
                // setting -5 on a success gives the message "A generic failure with error code -5
                // occurred."
                if (this._ErrorCode < 0)
                {
                    if (this._Exception == null)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture,
                            "A generic failure with error code {0} occurred.",
                            this._ErrorCode);
                        this.Exception = new Exception(message);
                    }
                    return;
                }
                // A positive code means success, so any exception is dropped. Zero leaves the
                // exception as it is.
                if (this._ErrorCode > 0)
                {
                    this.Exception = null;
                    return;
                }
                return;
            }
            get
            {
                // Invariant: with an exception the code is zero or negative; without one it is
                // zero or positive.
                Contract.Assert((this.Exception == null) || (this._ErrorCode <= 0));
                Contract.Assert((this.Exception != null) || (this._ErrorCode >= 0));

                return this._ErrorCode;
            }
        }


        /// <remarks/>
        [Description("Gets or sets a message that describes the current exception.")]
        [CanBeNull]
        public string ErrorMessage
        {
            get
            {
                if (this.Exception != null)
                    return this.Exception.Message;
                return null;
            }
            [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
            set
            {
                // Any non-null text becomes a plain Exception and marks the result failed; null
                // marks it succeeded. Through the Exception setter a positive or negative code is
                // reset to 0 respectively. Exception is not written to XML, so this property and
                // ErrorCode carry a failure there, and only the text survives.
                this.Exception = (value == null ? null : new Exception(value));
            }
        }

        /// <remarks/>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private Exception _Exception;

        /// <remarks/>
        [Description("Gets or sets the information about the reason of the failure of the operation.")]
        [XmlIgnore]
        [CanBeNull]
        public Exception Exception
        {
            get
            {
                return this._Exception;
            }
            private set
            {
                // Clearing the exception makes the result a success, so a negative code is reset
                // to 0.
                if (value == null)
                {
                    this._Exception = null;

                    if (this._ErrorCode < 0)
                        ErrorCode = 0;
                }
                else
                {
                    // Setting an exception makes the result a failure, so a positive code is reset
                    // to 0.
                    this._Exception = value;

                    if (this._ErrorCode > 0)
                        ErrorCode = 0;
                }
            }
        }

        /// <remarks/>
        [Description("Gets or sets the arbitrary object associated with the operation.")]
        [CanBeNull]
        public object State { get; set; }

        /// <remarks/>
        [Description("Gets indication whether the operation has succeeded.")]
        [XmlIgnore]
        public bool Succeeded
        {
            get
            {
                // Success depends only on Exception. A positive code is still a success, and an
                // exception with code 0 is a failure.
                return (this.Exception == null);
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public OperationResult()
            : this(null, null, 0)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the operation.
        /// </param>
        public OperationResult([CanBeNull] object state)
            : this(state, null, 0)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the operation.
        /// </param>
        /// <param name="exception">
        /// Description why the operation has failed; null if there is no error.
        /// Use Equals(exception, null) to indicate that the exception is not specified.
        /// </param>
        /// <param name="errorCode">
        /// A numerical error code; should be 0, or positive, if there is no exception;
        /// or should be 0 or a negative number if there is an exception (e.g. an HRESULT value).
        /// Use 0 to indicate that the error code is not specified.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OperationResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode)
        {
            // An exception allows only a code of 0 or below, and no exception only 0 or above.
            // Example: (state, null, 5) is a success with code 5; (state, ex, -1) is a failure.
            Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0));
            Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));

            this.State = state;
            // Exception is assigned before ErrorCode, while _ErrorCode is still 0, so nothing is
            // reset here and a negative code then finds the exception present and creates no
            // generic one.
            this.Exception = exception;
            this.ErrorCode = errorCode;
            this.Diagnostics = new Collection<Exception>();
        }


        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected OperationResult([NotNull] SerializationInfo info, StreamingContext context)
            : this()
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // this() has already set an empty Diagnostics and a success state; the values read
            // below overwrite them.
            this.State = info.GetObject("State");
            int loadedErrorCode = info.GetInt32("ErrorCode");
            Exception loadedException = info.GetObject<Exception>("Exception");
            // The stored pair is checked against the public constructor's rule. An inconsistent
            // stream is rejected rather than quietly adjusted by the setters.
            if ((loadedException == null) && (loadedErrorCode < 0))
            {
                throw new SerializationException("An error code of the operation result must not be negative when there is no exception.");
            }
            if ((loadedException != null) && (loadedErrorCode > 0))
            {
                throw new SerializationException("An error code of the operation result must not be positive when there is an exception.");
            }
            // ErrorCode goes first. A negative code briefly creates a generic exception, which the
            // next line replaces with the loaded one.
            this.ErrorCode = loadedErrorCode;
            this.Exception = loadedException;
            this.Diagnostics = info.GetObjectNotNull<Collection<Exception>>("Diagnostics");
        }


        /// <summary>
        /// Determines whether the specified instance of <see cref="OperationResult"/> are equal.
        /// </summary>
        /// <param name="operationResult1">First instance; can be null.</param>
        /// <param name="operationResult2">Second instance; can be null.</param>
        /// <returns><b>true</b> if exceptions are equal; <b>false</b> otherwise.</returns>
        public static bool operator ==([CanBeNull] OperationResult operationResult1, [CanBeNull] OperationResult operationResult2)
        {
            // This also covers both operands being null.
            if (ReferenceEquals(operationResult1, operationResult2))
            {
                return true;
            }

            if (ReferenceEquals(operationResult1, null) || ReferenceEquals(operationResult2, null))
            {
                return false;
            }

            // Dispatches through the virtual Equals, so the runtime type decides.
            return (operationResult1.Equals(operationResult2));
        }


        /// <summary>
        /// Determines whether the specified instance of <see cref="OperationResult"/> are not equal.
        /// </summary>
        /// <param name="operationResult1">First instance; can be null.</param>
        /// <param name="operationResult2">Second instance; can be null.</param>
        /// <returns><b>true</b> if exceptions are not equal; <b>false</b> otherwise.</returns>
        public static bool operator !=([CanBeNull] OperationResult operationResult1, [CanBeNull] OperationResult operationResult2)
        {
            return !(operationResult1 == operationResult2);
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// The GetObjectData method is called during serialization to
        /// populate the SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // Key names must match those read by the deserialization constructor.
            info.AddValue("State", this.State);
            info.AddValue("ErrorCode", this.ErrorCode);
            info.AddValue("Exception", this.Exception);
            info.AddValue("Diagnostics", this.Diagnostics);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether two objects are equal.
        /// </summary>
        /// <param name="obj">The second object.</param>
        /// <returns>True if they are equal; otherwise, false.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Runtime types must match exactly, so an OperationResult never equals a derived
            // result with the same members.
            if ((obj == null) ||
                (this.GetType() != obj.GetType()))
            {
                return false;
            }
            return this.MembersEqual((OperationResult)obj);
        }


        /// <summary>
        /// Gets hash code of this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Uses the same three members as MembersEqual, so equal results hash equally.
            // Diagnostics take part in neither, so results that differ only there are equal.
            return
                ObjectUtilities.GetHashCode(this.State) ^
                this.ErrorCode.GetHashCode() ^
                ObjectUtilities.GetHashCode(this.ErrorMessage);
        }


        /// <summary>
        /// Throws the error exception, if any.
        /// </summary>
        /// <exception cref="Exception">Thrown if operation has failed.</exception>
        public void ThrowIfFailed()
        {
            if (this.Exception != null)
            {
                // The stored instance itself is thrown, so its stack trace is replaced by this
                // throw site.
                throw this.Exception;
            }
        }


        /// <summary>
        /// The string representation of the object.
        /// </summary>
        /// <returns>The string representation.</returns>
        [NotNull]
        public override string ToString()
        {
            if (this.Succeeded)
            {
                // Example: a success with three diagnostics prints "Success (3 diagnostics)".
                int diagnosticsCount = this.Diagnostics.Count;
                if (diagnosticsCount != 0)
                {
                    return string.Format(CultureInfo.CurrentCulture, "Success ({0} diagnostics)",
                        diagnosticsCount);
                }
                else
                {
                    return "Success";
                }
            }
            else
            {
                // A failure always has an exception, so ErrorMessage comes from it. Only the text
                // before the first line break is shown.
                string fullErrorMessage = this.ErrorMessage;
                string[] split = fullErrorMessage.Split(new [] {Environment.NewLine}, StringSplitOptions.None);
                string singleLineMessage = split[0];
                // X8 prints the code as two's complement; for example, -1 gives "*** Failure -1
                // (0xFFFFFFFF): ...".
                return string.Format(CultureInfo.CurrentCulture,
                    "*** Failure {0} (0x{0:X8}): {1}",
                    this.ErrorCode,
                    singleLineMessage);
            }
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// Determines whether the specified <see cref="OperationResult" /> is equal to this instance,
        /// not considering the runtime type.
        /// </summary>
        /// <param name="operationResult">The <see cref="OperationResult" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the members are equal; otherwise, <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] OperationResult operationResult)
        {
            Contract.Requires<ArgumentNullException>(operationResult != null, "operationResult");
            // The message is compared rather than the Exception, so two failures with different
            // exception types but the same message are equal.
            return
                ObjectUtilities.ValueEquals(operationResult.State, this.State) &&
                operationResult.ErrorCode == this.ErrorCode &&
                // Do not use this.ErrorMessage <> operationResult.ErrorMessage, it would end up in infinite recursion!
                ObjectUtilities.VirtualEquals(operationResult.ErrorMessage, this.ErrorMessage);
        }

        #endregion
    }
}
