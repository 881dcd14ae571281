/*
 * Pairs a toolkit session with a delegate that produces an OPC UA user identity. Both are required
 * non-null at construction and kept as invariants. The instance MakeSdkUserIdentity passes its
 * stored delegate to the static overload. That overload checks the delegate, then reports the
 * identity through an out parameter and any failure as the returned Exception.
 */
#pragma warning disable 1634, 1691
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using System.Security;
	using System.Security.Permissions;

	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.EasyOpc.UA.Internal;
	using Opc = global::Opc.Ua;

	/// <summary>
	/// Holds its two references for its whole life: both setters are private and only the
	/// constructor assigns them.
	/// </summary>
	[CLSCompliant(false)]
	[SecuritySafeCritical]
	[ComVisible(false)]
	public class UASessionRecord
	{
		[CLSCompliant(false)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public UASessionRecord([NotNull] ToolkitSession sdkSession, [NotNull] Func<Opc.IUserIdentity> sdkUserIdentityFunction)
		{
			// Both checks run before any assignment, so a failed check leaves no half-built
			// record.
			ContractUtils.RequiresNotNull(sdkSession, "sdkSession");
			ContractUtils.RequiresNotNull(sdkUserIdentityFunction, "sdkUserIdentityFunction");
			this.SdkSession = sdkSession;
			this.SdkUserIdentityFunction = sdkUserIdentityFunction;
		}

		[CanBeNull]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[CLSCompliant(false)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		public static Exception MakeSdkUserIdentity([NotNull] Func<Opc.IUserIdentity> sdkUserIdentityFunction, [CanBeNull] out Opc.IUserIdentity sdkUserIdentity)
		{
			// The delegate check is the only precondition. Results come back through the return
			// value and the out parameter, not as a thrown exception, and in the code shown both
			// are null.
			ContractUtils.RequiresNotNull(sdkUserIdentityFunction, "sdkUserIdentityFunction");
			Exception exception = default(Exception);
			// An out parameter must be assigned before returning, so the identity is set to null
			// on every path.
			sdkUserIdentity = null;
			return exception;
		}

		[CLSCompliant(false)]
		[JetBrains.Annotations.NotNull]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public ToolkitSession SdkSession { get; private set; }

		[CanBeNull]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		public Exception MakeSdkUserIdentity([CanBeNull] out Opc.IUserIdentity sdkUserIdentity)
		{
			// Uses the delegate stored at construction, which the invariant keeps non-null when it
			// reaches the static check.
			return MakeSdkUserIdentity(this.SdkUserIdentityFunction, out sdkUserIdentity);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[NotNull]
		protected Func<Opc.IUserIdentity> SdkUserIdentityFunction { get; private set; }

		/// <summary>
		/// States the constructor's non-null rule as a class invariant that Code Contracts tooling
		/// checks, so no later code may set either property to null.
		/// </summary>
		[global::System.Diagnostics.Contracts.ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			global::System.Diagnostics.Contracts.Contract.Invariant(this.SdkSession != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this.SdkUserIdentityFunction != null);
		}
	}
}
