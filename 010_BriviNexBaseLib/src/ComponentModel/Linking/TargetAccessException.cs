/*
 * Reports that reading or writing a linking target failed, and keeps the target involved in
 * LinkingTarget so a handler can see which link broke. The public constructors chain from fewest
 * to most arguments. They end at the three-argument form, which passes message and inner exception
 * to Exception and stores the target.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	[CLSCompliant(true)]
	[ComVisible(false)]
	[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
	[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
	[Serializable]
	public class TargetAccessException : Exception
	{
		/// <summary>
		/// The message comes from a resource lookup. Chained constructors run before this body, so
		/// a null linkingTarget is rejected by the three-argument constructor first.
		/// </summary>
		public TargetAccessException([NotNull] AbstractLinkingTarget linkingTarget) : this(Resource1.TargetAccessException_DefaultMessage, linkingTarget)
		{
			#region Contract
			ContractUtils.RequiresNotNull(linkingTarget, "linkingTarget");
			#endregion Contract
		}

		/// <summary>
		/// Passes a null inner exception, leaving InnerException null.
		/// </summary>
		public TargetAccessException([NotNull, LocalizationRequired] string message, [NotNull] AbstractLinkingTarget linkingTarget)
			: this(message, null, linkingTarget)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			ContractUtils.RequiresNotNull(linkingTarget, "linkingTarget");
			#endregion Contract
		}

		public TargetAccessException([LocalizationRequired, NotNull] string message, [CanBeNull] Exception innerException,
			[NotNull] AbstractLinkingTarget linkingTarget)
			: base(message, innerException)
		{
			#region Contract
			ContractUtils.RequiresNotNull(message, "message");
			ContractUtils.RequiresNotNull(linkingTarget, "linkingTarget");
			#endregion Contract

			// Only the public constructors assign this, and its private setter keeps it fixed
			// afterwards.
			LinkingTarget = linkingTarget;
		}

		/// <summary>
		/// Called by the runtime when deserializing; the base restores message and inner exception
		/// from info.
		/// </summary>
		protected TargetAccessException(
			[NotNull] SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
		}

		[NotNull]
		public AbstractLinkingTarget LinkingTarget { get; private set; }

			#region Contract
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			[UsedImplicitly, ContractInvariantMethod]
			private void ObjectInvariant()
			{
				Contract.Invariant(LinkingTarget != null);
			}
			#endregion Contract

		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityCritical]
		public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			#region Contract
			ContractUtils.RequiresNotNull(info, "info");
			#endregion Contract
			base.GetObjectData(info, context);
		}
	} // class TargetAccessException

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591
