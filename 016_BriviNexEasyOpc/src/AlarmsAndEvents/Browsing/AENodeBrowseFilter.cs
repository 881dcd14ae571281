using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
	/// <summary>
	/// Represents a filter for browsing an OPC Alarms &amp; Events node.
	/// </summary>
	[Designable]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class AENodeBrowseFilter : ICloneable
	{
		#region Operators

		public static bool operator ==([CanBeNull] AENodeBrowseFilter left, [CanBeNull] AENodeBrowseFilter right)
		{
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] AENodeBrowseFilter left, [CanBeNull] AENodeBrowseFilter right)
		{
			return !Equals(left, right);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Starts empty rather than null so the NotNull contract and the invariant hold for a
		/// default-constructed filter.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _vendorFilter = "";

		/// <summary>
		/// Gets or sets the server specific filter string.
		/// </summary>
		/// <value>
		/// The server specific filter string. Cannot be <c>null</c>. Set it to an empty string for no filtering.
		/// </value>
		/// Exactly what OPC-A&amp;E address space browse filtering does is server-dependent,
		/// so implementing it is left to the server implementors.
		[NotNull, InvalidValue(null, typeof(ArgumentNullException)), DefaultValue("")]
		[Description("A server specific filter string (empty string for no filtering).")]
		[DisplayName("Vendor Filter")] // design
		public string VendorFilter
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return _vendorFilter;
			}
			set
			{
				// Null is rejected here, so GetHashCode and Equals can read the field without null
				// checks.
				ContractUtils.RequiresNotNull(value, "value");
				_vendorFilter = value;
			}
		}

		#endregion

		#region Private Methods

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool Equals([NotNull] AENodeBrowseFilter other)
		{
			ContractUtils.RequiresNotNull(other, "other");
			return
				EqualityComparer<string>.Default.Equals(_vendorFilter, other._vendorFilter);
		}

		#endregion

		#region Object Overrides

		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Requires an exact runtime type match, so a derived filter never equals a base filter
			// even when the strings are the same.
			if (obj.GetType() != GetType()) return false;
			return Equals((AENodeBrowseFilter) obj);
		}

		public override int GetHashCode()
		{
			// Consistent with Equals, because equality depends only on the vendor filter string.
			return _vendorFilter.GetHashCode();
		}

		#endregion

		#region Object Invariants

		[ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(_vendorFilter != null, "_vendorFilter != null");
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Goes through the property setter, so the copy keeps the non-null contract; a derived
			// class must override Clone to copy its own state.
			AENodeBrowseFilter result =
				new AENodeBrowseFilter
				{
					VendorFilter = VendorFilter,
				};
			return result;
		}

		#endregion
	};
}
