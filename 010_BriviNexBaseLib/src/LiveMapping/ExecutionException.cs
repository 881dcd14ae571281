/*
 * A serializable exception with no data beyond message and inner exception. The public
 * constructors chain from the parameterless one down to the two-argument form, so every message
 * reaches Exception through that last constructor and its non-null check.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
#pragma warning disable 1591
namespace BriviNex.BaseLib.LiveMapping
{
	[CLSCompliant(true)]
	[ComVisible(false)]
	[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Serializable]
	public class ExecutionException : Exception
	{
		/// <summary>
		/// The default text is read from the resource class on each construction, using the
		/// resource culture current at that moment.
		/// </summary>
		public ExecutionException() : this(Resource1.ExecutionException_DefaultMessage)
		{}

		/// <summary>
		/// Chains with a null inner exception; the chained constructor checks message before this
		/// body repeats the check.
		/// </summary>
		public ExecutionException([LocalizationRequired, NotNull] string message)
			: this(message, null)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			#endregion Contract
		}

		public ExecutionException([LocalizationRequired, NotNull] string message, [CanBeNull] Exception innerException)
			: base(message, innerException)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			#endregion Contract
		}

		/// <summary>
		/// Needed to deserialize a [Serializable] exception; the base restores message and inner
		/// exception.
		/// </summary>
		protected ExecutionException(
			[NotNull] SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
		}

		/// <summary>
		/// Writes only what the base class writes, since this type adds no fields.
		/// </summary>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityCritical]
		public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
			base.GetObjectData(info, context);
		}
	} // class ExecutionException

} // namespace BriviNex.BaseLib.LiveMapping
#pragma warning restore 1591
