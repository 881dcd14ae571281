/*
 * Event arguments that pair the exception behind a failed mapping update with the mapping source
 * where it happened. The constructor requires both values and nothing changes them afterwards, so
 * a handler can rely on neither being null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using System.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.LiveMapping
{
	/// <summary>
	/// The expandable converter lets a property grid unfold an instance to show the exception and
	/// the source.
	/// </summary>
	[Designable]
	[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[CLSCompliant(true)]
	[ComVisible(false)]
	public class MappingUpdateFailureEventArgs : EventArgs
	{
		public MappingUpdateFailureEventArgs([NotNull] Exception exception, [NotNull] AbstractMappingSource mappingSource)
		{
			#region Contract
			// A null argument is rejected here, before anything is stored.
			ContractUtils.RequiresNotNull(exception, "exception");
			ContractUtils.RequiresNotNull(mappingSource, "mappingSource");
			#endregion Contract

			// The private setters make these the only assignments, which keeps the invariant below
			// true for the object's whole life.
			Exception = exception;
			MappingSource = mappingSource;
		}

		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		[Description("The exception that has caused the update failure.")]
		[NotNull]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public Exception Exception { get; private set; }

		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		[Description("The mapping source for which the update has failed.")]
		[NotNull]
		public AbstractMappingSource MappingSource { get; private set; }

		#region Contract
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[UsedImplicitly, ContractInvariantMethod]
		private void ObjectInvariant()
		{
			Contract.Invariant(Exception != null);
			Contract.Invariant(MappingSource != null);
		}
		#endregion Contract

	} // class MappingUpdateFailureEventArgs

} // namespace BriviNex.BaseLib.LiveMapping
#pragma warning restore 1591
