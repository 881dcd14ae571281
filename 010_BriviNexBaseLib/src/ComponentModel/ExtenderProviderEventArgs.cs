using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib.ComponentModel
{
	/// <summary>
	/// <see cref="EventArgs"/>-derived class for events regarding object being extended.
	/// </summary>
	[CLSCompliant(true)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ExtenderProviderEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="extendee">An object being extended.</param>
		public ExtenderProviderEventArgs([NotNull] object extendee)
		{
			// The argument is checked here and then assigned to the Extendee property.
			ContractUtils.RequiresNotNull(extendee, "extendee");
			Extendee = extendee;
		}

		/// <summary>
		/// An object being extended.
		/// </summary>
		[NotNull]
		public object Extendee { get; private set; }

		/// <summary>
		/// Checked by the contracts rewriter after each public member, so Extendee must never
		/// become null once the object is built.
		/// </summary>
		[ContractInvariantMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[UsedImplicitly]
		// ReSharper disable once UnusedMember.Local
		private void ObjectInvariant()
		{
			Contract.Invariant(this.Extendee != null);
		}
	}
}
