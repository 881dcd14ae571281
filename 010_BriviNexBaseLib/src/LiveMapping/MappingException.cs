/*
 * A serializable exception carrying only message and inner exception. Unlike ExecutionException,
 * the one-argument constructor calls Exception directly instead of chaining, so each public
 * constructor reaches the base with its own arguments.
 */
using System;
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
	public class MappingException : Exception
	{
		/// <summary>
		/// The default text is read from the resource class with the current resource culture
		/// before any check runs.
		/// </summary>
		public MappingException() : this(Resource1.MappingException_DefaultMessage)
		{}

		/// <summary>
		/// Passes message straight to the base, leaving InnerException null.
		/// </summary>
		public MappingException([LocalizationRequired, NotNull] string message) : base(message)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			#endregion Contract
		}

		public MappingException([LocalizationRequired, NotNull] string message, [CanBeNull] Exception innerException) :
			base(message, innerException)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			#endregion Contract
		}

		/// <summary>
		/// Needed to deserialize a [Serializable] exception; the base restores message and inner
		/// exception.
		/// </summary>
		protected MappingException(
			[NotNull] SerializationInfo info,
			StreamingContext context) : base(info, context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
		}

		/// <summary>
		/// Adds nothing to the serialized data beyond the base class.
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
	} // class MappingException

} // namespace BriviNex.BaseLib.LiveMapping
#pragma warning restore 1591
