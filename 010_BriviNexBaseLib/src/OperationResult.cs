using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using JetBrains.Annotations;

using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Information about the result of an operation.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.BaseLibFactory.OperationResultInstances, BriviNex.BaseLibFactory, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Serializable]
	[CLSCompliant(true)]
	public class OperationResult
	{
		/// <summary>
		/// Kept in step with _exception by the two property setters, not by direct writes.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _errorCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private Exception _exception;

		/// <summary>
		/// Constructor. Initializes the instance to contain no result.
		/// </summary>
		public OperationResult()
			: this(null, null, 0)
		{
		}

		/// <summary>
		/// Constructor. Initializes the instance to contain no result, with an arbitrary object associated with it.
		/// </summary>
		/// <param name="state">Object associated with this instance.</param>
		public OperationResult([CanBeNull] object state)
			: this(state, null, 0)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="state">Object associated with this instance.</param>
		/// <param name="exception">
		/// Exception thrown in the course of the operation, or null if the operation had been successful..
		/// PRE: Exception and Error Code must be null or negative at the same time. 
		/// </param>
		/// <param name="errorCode">
		/// Error code value, or 0 if the operation was successful.
		/// PRE: Exception and Error Code must be null or negative at the same time.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public OperationResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode)
		{
			// Contracts
			Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0), "(exception == null) || (errorCode <= 0)");
			// Together with the previous check, this rules out an exception with a positive code
			// and a negative code with no exception. A zero code is allowed either way.
			Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0), "(exception != null) || (errorCode >= 0)");

			this.State = state;
			// Exception is assigned before ErrorCode, while the code is still 0, so nothing is reset
			// and a negative code then finds the exception present.
			this.Exception = exception;
			this.ErrorCode = errorCode;
			this.Diagnostics = new ExceptionCollection();
		}

		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		/// <param name="info">The object into which to serialize this object.</param>
		/// <param name="context">The destination for this serialization.</param>
		/// <remarks>
		/// This constructor is required purely for serialization.
		/// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		protected OperationResult([NotNull] SerializationInfo info, StreamingContext context)
			: this()
		{
			// Contracts
			ContractUtils.RequiresNotNull(info, "info");

			this.State = info.GetValue("State", typeof(object));
			int loadedErrorCode = info.GetInt32("ErrorCode");
			var loadedException = (Exception)info.GetValue("Exception", typeof(Exception));
			if ((loadedException == null) && (loadedErrorCode < 0))
				throw new SerializationException("An error code of the operation result must not be negative when there is no exception.");
			if ((loadedException != null) && (loadedErrorCode > 0))
				throw new SerializationException("An error code of the operation result must not be positive when there is an exception.");
			this.ErrorCode = loadedErrorCode;
			this.Exception = loadedException;
			this.Diagnostics = (ExceptionCollection)info.GetValue("Diagnostics", typeof(ExceptionCollection)) ?? new ExceptionCollection();
		}

		#region Comparison utilities

		/// <summary>
		/// Checks if two operation results are equal.
		/// </summary>
		/// <param name="operationResult1">One instance.</param>
		/// <param name="operationResult2">Another instance.</param>
		/// <returns>True if the two instances are equal, false otherwise.</returns>
		public static bool operator == ([CanBeNull] OperationResult operationResult1, [CanBeNull] OperationResult operationResult2)
		{
			// Same reference, including both null, is equal without calling Equals.
			if (ReferenceEquals(operationResult1, operationResult2))
				return true;
			// After the line above, at most one side can be null here; that side makes the result
			// false.
			if (ReferenceEquals(operationResult1, null) || ReferenceEquals(operationResult2, null))
				return false;
			return operationResult1.Equals(operationResult2);
		}

		/// <summary>
		/// Checks if two operation results are different.
		/// </summary>
		/// <param name="operationResult1">One instance.</param>
		/// <param name="operationResult2">Another instance.</param>
		/// <returns>True if the two instances are different, false otherwise.</returns>
		public static bool operator != ([CanBeNull] OperationResult operationResult1, [CanBeNull] OperationResult operationResult2)
		{
			// Delegates to == so the null handling exists in one place only.
			return !(operationResult1 == operationResult2);
		}
		#endregion

		#region Serialization

		/// <summary>
		/// Populates the supplied <see cref="SerializationInfo"/> with data about this instance so it can be
		/// serialized by binary serializer.
		/// </summary>
		/// <param name="info">The object into which to serialize this object.</param>
		/// <param name="context">The destination of this serialization.</param>
		/// <remarks>
		/// This method is required purely for serialization.
		/// </remarks>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			// Contracts
			ContractUtils.RequiresNotNull(info, "info");

			// Key names must match those read by the deserialization constructor.
			info.AddValue("State", this.State);
			info.AddValue("ErrorCode", this.ErrorCode);
			info.AddValue("Exception", this.Exception);
			info.AddValue("Diagnostics", this.Diagnostics);
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Diagnostics information (such as warnings) assembled during the operation.
		/// </summary>
		[NotNull]
		[Description("Diagnostics information (such as warnings) assembled during the operation.")]
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		[XmlIgnore]
		public ExceptionCollection Diagnostics
		{
			get
			{
				return _diagnostics;
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
				_diagnostics = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private ExceptionCollection _diagnostics = new ExceptionCollection();

		/// <summary>
		/// Count of diagnostic information elements assembled during the operation.
		/// </summary>
		[Description("Count of diagnostic information elements assembled during the operation.")]
		public int DiagnosticsCount
		{
			get
			{
				return this.Diagnostics.Count;
			}
		}

		/// <summary>
		/// Textual summary of diagnostics information, one message per line.
		/// </summary>
		[NotNull]
		[Description("Textual summary of diagnostics information, one message per line.")]
		public string DiagnosticsSummary
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				var builder = new StringBuilder();
				foreach (Exception exception in this.Diagnostics)
					builder.AppendLine(exception.Message.Replace(Environment.NewLine, " "));
				return builder.ToString();
			}
		}

		/// <summary>
		/// Error code of the exception caught in the course of the operation, or 0 if the operation has been successful.
		/// </summary>
		[Description("Gets or sets the numerical error code of the error..")]
		public int ErrorCode
		{
			// Zero means success or "no code"; the sign carries meaning together with Exception.
			get
			{
				return _errorCode;
			}
			// This setter and the Exception setter call each other, but each call sets the code
			// only to 0, which takes neither branch again, so the recursion stops after one step.
			[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
			set
			{
				// The field is written before the Exception setter runs, so that setter reads the
				// new code. For example, with -5 it sees a negative code and leaves it alone.
				_errorCode = value;

				// If the new error code is negative ...
				if (_errorCode < 0)
				{
					// ... and if there is no exception, ...
					if (_exception == null)
					{
						// ... create an exception describing the error.
						string message = string.Format(CultureInfo.CurrentCulture,
							"A generic failure with error code {0} occurred.", _errorCode);
						// Uses a plain Exception only because no specific type fits a bare error
						// code; the message embeds the code, e.g. "-5".
						this.Exception = new Exception(message);
					}
					// A negative code with an existing exception keeps that exception, so the
					// original cause is not replaced.
					return;
				}

				// If the new error code is positive...
				if (_errorCode > 0)
				{
					//... remove any exception.
					this.Exception = null;
				}
			}
		}

		/// <summary>
		/// Message that describes the current exception, or null if the operation has been successful.
		/// </summary>
		[CanBeNull]
		[Description("Gets or sets a message that describes the current exception.")]
		public string ErrorMessage
		{
			// Reads the field rather than the property to avoid a second call; null exactly when
			// the operation succeeded.
			get
			{
				return _exception == null ? null : _exception.Message;
			}
			[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
			set
			{
				// The setter builds a new plain Exception, so the original exception type and
				// stack trace are lost. Setting null clears a negative error code.
				this.Exception = value == null ? null : new Exception(value);
			}
		}

		/// <summary>
		/// The first line of the error message; an empty string if there is no error message.
		/// </summary>
		[NotNull]
		[Description("The first line of the error message.")]
		public string ErrorMessageBrief
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				string errorMessage = this.ErrorMessage;
				if (string.IsNullOrEmpty(errorMessage))
					return "";
				return errorMessage.Split(new[] { '\r', '\n' }, 2)[0];
			}
		}

		/// <summary>
		/// Exception caught in the course of the operation, or null if the operation has been successful.
		/// </summary>
		/// <remarks>
		/// Each time non-null exception is assigned, a positive error code is reset to zero; each time null is
		/// assigned, a negative error code is reset to zero.
		/// </remarks>
		[XmlIgnore]
		[Description("Gets or sets the information about the reason of the failure of the operation.")]
		[CanBeNull]
		public Exception Exception
		{
			get
			{
				return _exception;
			}
			set
			{
				// If trying to assign null ...
				if (value == null)
				{
					// ... set the exception to null ...
					_exception = null;

					// ... and if the error code is negative ...
					if (this.ErrorCode < 0)
					{
						// ... set the error code to zero.
						this.ErrorCode = 0;
					}
					// Assigning null leaves a positive code alone, since a positive code means no
					// exception.
					return;
				}
				// ... otherwise, set the exception to the new value ...
				_exception = value;

				// ... and if the error code is positive ...
				if (this.ErrorCode > 0)
				{
					// ... set the error code to zero.
					this.ErrorCode = 0;
				}
			}
		}

		/// <summary>
		/// Arbitrary object associated with the operation.
		/// </summary>
		[Description("Gets or sets the arbitrary object associated with the operation.")]
		[CanBeNull]
		public object State { get; set; }

		/// <summary>
		/// Indication whether the operation has succeeded.
		/// </summary>
		[Description("Gets indication whether the operation has succeeded.")]
		[XmlIgnore]
		public bool Succeeded
		{
			// Success depends only on Exception, so a positive ErrorCode still counts as
			// succeeded.
			get
			{
				return this.Exception == null;
			}
		}
		#endregion

		#region Comparison utilities

		/// <summary>
		/// Comparison of two operation result instances.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns>True if the operation results are equal, false otherwise.</returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// Exact runtime type match keeps Equals symmetric for derived results.
			if (obj == null || this.GetType() != obj.GetType())
				return false;

			return this.MembersEqual((OperationResult)obj);
		}

		/// <summary>
		/// Hash code function.
		/// </summary>
		public override int GetHashCode()
		{
			// Uses the message text rather than the exception, so two results with equal messages
			// hash the same. Plain XOR makes the order of the fields irrelevant.
			return ObjectUtilities.GetHashCode(this.State)
				^ this.ErrorCode.GetHashCode()
				^ ObjectUtilities.GetHashCode(this.ErrorMessage);
		}

		/// <summary>
		/// Throws an exception caught in the course of the operation, if there is any.
		/// </summary>
		/// <remarks>
		/// If an exception has been caught in the course of the operation, it is thrown. Typically, this
		/// is not used if an exception has been caught; usually, when a processing of exception has been performed,
		/// the ThrowIfFailed method is not needed. However, some code place exceptions itself, in such cases,
		/// the exception needs to be thrown too and that is the purpose of this method.
		/// </remarks>
		/// <summary>
		/// Returns a string that represents the result: "Success" (with the count of diagnostics, if any), or
		/// the failure with its error code and the first line of its error message.
		/// </summary>
		public override string ToString()
		{
			if (this.Succeeded)
			{
				int diagnosticsCount = this.DiagnosticsCount;
				return (diagnosticsCount != 0)
					? string.Format(CultureInfo.CurrentCulture, "Success ({0} diagnostics)", diagnosticsCount)
					: "Success";
			}
			return string.Format(CultureInfo.CurrentCulture, "*** Failure {0} (0x{0:X8}): {1}",
				this.ErrorCode, this.ErrorMessageBrief);
		}

		public void ThrowIfFailed()
		{
			// Rethrows the stored exception with throw, which resets its stack trace to this
			// point.
			if (this.Exception != null)
				throw this.Exception;
		}

		/// <summary>
		/// Protected for derived results; callers must first make sure the runtime types match.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] OperationResult operationResult)
		{
			// Contracts
			ContractUtils.RequiresNotNull(operationResult, "operationResult");

			// The message is compared rather than the exception, so two failures with the same
			// message are equal.
			return ObjectUtilities.ObjectsEqual(operationResult.State, this.State) &&
				operationResult.ErrorCode == this.ErrorCode &&
				string.Equals(operationResult.ErrorMessage, this.ErrorMessage);
		}
		#endregion
	}
}
