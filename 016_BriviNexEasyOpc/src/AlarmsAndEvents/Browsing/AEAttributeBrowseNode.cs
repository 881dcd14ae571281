using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.TypeConverters;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
	/// <summary>
	/// Represents the attribute.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.AEAttributeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(BaseLib.IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")] // design
	[Designable]
	public class AEAttributeBrowseNode : IAECategoryBrowseNode
	{
		#region Construction

		/// <summary>
		/// Creates a new instance of the <see cref="AEAttributeBrowseNode" /> class with the supplied attribute ID.
		/// </summary>
		public AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, long attributeId)
			: this(serverDescriptor, categoryId, attributeId, null)
		{
			// The public overload has no attribute element, so AttributeElement is null and only
			// the ID is known.
			ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
		}

		/// <summary>
		/// Creates a new instance of the <see cref="AEAttributeBrowseNode" /> class with the supplied attribute information.
		/// </summary>
		internal AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] AEAttributeElement attributeElement)
			: this(serverDescriptor, categoryId, attributeElement.AttributeId, attributeElement)
		{
			ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
			ContractUtils.RequiresNotNull(attributeElement, "attributeElement");
		}

		/// <summary>
		/// Creates a new instance of the <see cref="AEAttributeBrowseNode" /> class with the supplied attribute ID and attribute information.
		/// </summary>
		private AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, long attributeId, [CanBeNull] AEAttributeElement attributeElement)
		{
			ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
			ServerDescriptor = serverDescriptor;
			CategoryId = categoryId;
			AttributeId = attributeId;
			AttributeElement = attributeElement;
		}

		#endregion

		#region Operators

		public static bool operator ==([CanBeNull] AEAttributeBrowseNode left, [CanBeNull] AEAttributeBrowseNode right)
		{
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] AEAttributeBrowseNode left, [CanBeNull] AEAttributeBrowseNode right)
		{
			return !Equals(left, right);
		}

		#endregion

		#region IBrowseNode Members

		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((AEAttributeBrowseNode) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = ServerDescriptor.GetHashCode();
				hashCode = (hashCode*397) ^ CategoryId.GetHashCode();
				// AttributeElement is left out, as in Equals, so a node built from an ID hashes like
				// one built from an element with that ID.
				hashCode = (hashCode*397) ^ AttributeId.GetHashCode();
				return hashCode;
			}
		}

		public override string ToString()
		{
			// Shows the numeric attribute ID, formatted for the current culture, because the node
			// may have no element to supply a name.
			return AttributeId.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// These test values mark the range the unit tester treats as valid: zero up to 4294967295
		/// is accepted, while negatives and 4294967296 and above are expected to throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		[InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException)), 
		InvalidValue(-9223372036854775808L, typeof(ArgumentOutOfRangeException)), 
		ValidValue(4294967294L), InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException)), 
		InvalidValue(-2000, typeof(ArgumentOutOfRangeException)), 
		InvalidValue(-1, typeof(ArgumentOutOfRangeException)),
		ValidValue(4294967295L), InvalidValue(9223372036854775807L, typeof(ArgumentOutOfRangeException)), 
		SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport"), ValidValue(0L), ValidValue(1L),
		ValidValue(1000L), ValidValue(99999999L)]
		/// <summary>
		/// Gets the event category ID.
		/// </summary>
		[Description("Gets the event category ID.")] // design
		public long CategoryId { get; private set; }

		/// <summary>
		/// Gets information about the OPC-A&amp;E category. Currently it is always <c>null</c>.
		/// </summary>
		[DefaultValue(null)]
		[Description("Gets the information about the OPC-A&amp;E category.")] // design
		public AECategoryElement CategoryElement => null;

		/// <summary>
		/// Gets the OPC server descriptor.
		/// </summary>
		[Description("Gets the OPC server descriptor.")] // design
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		[NotNull]
		public ServerDescriptor ServerDescriptor { get; private set; }

		/// <summary>
		/// Gets information about the OPC-A&amp;E attribute.
		/// </summary>
		[DefaultValue(null)]
		[Description("Gets the information about the OPC-A&amp;E attribute.")] // design
		[CanBeNull]
		public AEAttributeElement AttributeElement { get; private set; }

		[InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException)), ValidValue(4294967294L), 
		InvalidValue(-9223372036854775808L, typeof(ArgumentOutOfRangeException)), 
		InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException)), ValidValue(4294967295L),
		SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport"), InvalidValue(-1, typeof(ArgumentOutOfRangeException)), ValidValue(0L), 
		ValidValue(1L), InvalidValue(-2000, typeof(ArgumentOutOfRangeException)), ValidValue(1000L), 
		ValidValue(99999999L), InvalidValue(9223372036854775807L, typeof(ArgumentOutOfRangeException))]
		[Description("Gets the event attribute ID.")] // design
		public long AttributeId { get; private set; }

		#endregion

		#region Private Methods

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool Equals([NotNull] AEAttributeBrowseNode other)
		{
			ContractUtils.RequiresNotNull(other, "other");
			// Identity is the server, category and attribute ID only; the optional
			// AttributeElement is left out, so a node built from an ID equals one built from an
			// element with that ID.
			return
				EqualityComparer<ServerDescriptor>.Default.Equals(ServerDescriptor, other.ServerDescriptor) &&
				CategoryId == other.CategoryId && AttributeId == other.AttributeId;
		}

		#endregion

		#region Object Invariants

		[ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(ServerDescriptor != null, "ServerDescriptor != null");
		}

		#endregion
	};
}
