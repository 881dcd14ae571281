/*
 * Supplies the browse dialog with everything it needs to show OPC Data Access property nodes:
 * columns, cell text, display names, info text and icons. Most INodePresentation members check
 * their arguments and then return an empty result, false or null, so property nodes cannot be
 * created, edited, filtered or restyled. A property node is read from its PropertyElement when one
 * is present, and otherwise from its PropertyDescriptor. The column set and the property icon Guid
 * are handed out here and then passed back by the caller, to GetColumnParameters and GetContent
 * for columns and to GetBrowseStateIcons for the icon.
 */
namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Extensions;
	using BriviNex.BaseLib.Forms;
	using BriviNex.BaseLib.Forms.Browsing;
	using BriviNex.EasyOpc.DataAccess.AddressSpace;
	using BriviNex.EasyOpc.DataAccess.Browsing;
	using BriviNex.EasyOpc.Forms.Browsing;
	using BriviNex.EasyOpc.Properties;

	#endregion

	internal class DAPropertyNodePresentation : INodePresentation
	{
		#region Private Static Data

		/// <summary>
		/// Icon identifier that GetTypeIconGuids returns for property node types; it is the only
		/// Guid that GetBrowseStateIcons accepts.
		/// </summary>
		private static readonly Guid PropertyIconGuid = new Guid("{8987A333-F729-41F3-8DE2-80E8D6F93881}");

		/// <summary>
		/// Columns private to property nodes; the data type column uses the shared
		/// ColumnGuids.DataType instead.
		/// </summary>
		private static readonly Guid PropertyIdColumnGuid = new Guid("{78358F04-D33B-4550-992B-51C453B19F15}");
		private static readonly Guid QualifiedNameColumnGuid = new Guid("{68B8B14A-6C36-4A64-888D-35DF841D65F5}");

		#endregion

		//-----------------------------------------------------------------------
		//							PUBLIC
		//-----------------------------------------------------------------------

		#region Public Instance Constructors

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Empty virtual method.")]
		public DAPropertyNodePresentation()
		{
			// This scheme is passed to IDAPropertyBrowseNodeContent.GetRichText by GetInfoText;
			// the NotNull contract means a replacement must not be null.
			PresentationScheme = new PresentationScheme();
		}

		#endregion

		#region Public Instance Properties

		/// <summary>
		///	Presentation scheme
		/// </summary>
		[NotNull]
		public PresentationScheme PresentationScheme { get; set; }

		#endregion

		#region Private Static Methods

		/// <summary>
		/// Returns a new list on each call, in display order: property id, data type, qualified
		/// name.
		/// </summary>
		[NotNull]
		private static IEnumerable<Guid> GetPropertyColumns()
		{
			var columns = new List<Guid>();
			columns.Add(PropertyIdColumnGuid);
			columns.Add(ColumnGuids.DataType);
			columns.Add(QualifiedNameColumnGuid);

			return columns;
		}

		/// <summary>
		/// Formats the numeric id in the current culture and appends a non-empty name in
		/// parentheses, e.g. id 5 with name "Foo" gives "5 (Foo)" and with an empty name gives "5";
		/// name must not be null.
		/// </summary>
		[NotNull]
		private static string GetPropertyIdColumnContent(
			[NotNull] DAPropertyId propertyId,
			[NotNull] string name)
		{
			string result = propertyId.NumericalValue.ToString(CultureInfo.CurrentCulture);
			if (!name.IsEmpty())
				result += String.Format(CultureInfo.CurrentCulture, " ({0})", name);
			return result;
		}

		#endregion

		#region INodePresentation Members

		/// <summary>
		/// Property nodes cannot be created from the browser: after the argument checks the method
		/// always reports false with no node.
		/// </summary>
		public bool CreateNode(object parentNode, Type type, out object nodeCreated)
		{
			// Contract
			if (parentNode == null)
				throw new ArgumentNullException("parentNode");
			if (type == null)
				throw new ArgumentNullException("type");

			nodeCreated = null;
			return false;
		}

		/// <summary>
		/// Editing is refused in the same way: false and a null node.
		/// </summary>
		public bool EditNode(object oldNode, out object newNode)
		{
			// Contract
			if (oldNode == null)
				throw new ArgumentNullException("oldNode");

			newNode = null;
			return false;
		}

		/// <summary>
		/// Any Guid other than PropertyIconGuid is rejected with an ArgumentException rather than
		/// an empty result.
		/// </summary>
		public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
		{
			if (iconGuid == PropertyIconGuid)
			{
				return new[] { (BrowseStateIcon)Resources.Properties };
			}
			throw new ArgumentException(
				Resources.GetBrowseStateIcon_UnknownIconGuid,
				"iconGuid");
		}

		/// <summary>
		/// Answers only for the three property columns, with widths 95, 120 and 160; any other
		/// column gets null, presumably so another presentation can answer for it.
		/// </summary>
		public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
		{
			if (columnGuid == ColumnGuids.DataType)
				return new BrowseColumnParameters(Resource1.DataTypeColumnTitle, 95);
			if (columnGuid == PropertyIdColumnGuid)
				return new BrowseColumnParameters(Resource1.PropertyIdColumnTitle, 120);
			if (columnGuid == QualifiedNameColumnGuid)
				return new BrowseColumnParameters(Resource1.QualifiedNameColumnTitle, 160);
			return null;
		}

		/// <summary>
		/// The property columns appear only when the parent is an IDANodeBrowseNode; any other
		/// parent yields no columns.
		/// </summary>
		public IEnumerable<Guid> GetColumnsForParent(object parentNode)
		{
			// Contract
			if (parentNode == null)
				throw new ArgumentNullException("parentNode");

			if (parentNode is IDANodeBrowseNode)
				return GetPropertyColumns();
			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Nodes that are not IDAPropertyBrowseNode, and column Guids outside the property set,
		/// yield null.
		/// </summary>
		public string GetContent(object node, Guid columnGuid)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");

			var propertyBrowseNode = node as IDAPropertyBrowseNode;
			if (propertyBrowseNode != null)
			{
				DAPropertyElement propertyElement = propertyBrowseNode.PropertyElement;
				if (propertyElement != null)
				{
					if (columnGuid == ColumnGuids.DataType)
						return propertyElement.DataType.ToString();
					if (columnGuid == PropertyIdColumnGuid)
						return GetPropertyIdColumnContent(propertyElement.PropertyId, propertyElement.Name);
					if (columnGuid == QualifiedNameColumnGuid)
						return propertyElement.QualifiedName.ToString();
					return null;
				}
				else
				{
					// Without a PropertyElement only the descriptor is available, so the data type
					// cell stays null and the name for the id column is looked up with
					// DAPropertyId.GetName.
					DAPropertyDescriptor descriptor = propertyBrowseNode.PropertyDescriptor;
					if (columnGuid == PropertyIdColumnGuid)
					{
						string name = DAPropertyId.GetName(descriptor.PropertyId);
						return GetPropertyIdColumnContent(descriptor.PropertyId, name);
					}
					if (columnGuid == QualifiedNameColumnGuid)
						return descriptor.QualifiedName.ToString();
					return null;
				}
			}
			return null;
		}

		public IEnumerable<System.Windows.Forms.ToolStripItem> GetContextMenuItems(object node)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");

			return Enumerable.Empty<System.Windows.Forms.ToolStripItem>();
		}

		[CanBeNull]
		public string GetCreateNodeNameHint(object parentNode, Type type)
		{
			// Contract
			if (parentNode == null)
				throw new ArgumentNullException("parentNode");
			if (type == null)
				throw new ArgumentNullException("type");

			return null;
		}

		[CanBeNull]
		public object GetDefaultBranchFilter(object parentNode)
		{
			// Contract
			if (parentNode == null)
				throw new ArgumentNullException("parentNode");

			return null;
		}

		[CanBeNull]
		public object GetDefaultLeafFilter(object parentNode)
		{
			// Contract
			if (parentNode == null)
				throw new ArgumentNullException("parentNode");

			return null;
		}

		/// <summary>
		/// The element's Description is preferred; otherwise the descriptor's own ToString text is
		/// shown.
		/// </summary>
		public string GetDisplayName(object node, BrowseNodesFormViews view)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");

			var propertyBrowseNode = node as IDAPropertyBrowseNode;
			if (propertyBrowseNode != null)
			{
				DAPropertyElement propertyElement = propertyBrowseNode.PropertyElement;
				if (propertyElement != null)
				{
					return propertyElement.Description;
				}
				else
				{
					return propertyBrowseNode.PropertyDescriptor.ToString();
				}
			}
			return null;
		}

		public string GetTypeName(Type type)
		{
			// Contract
			if (type == null)
				throw new ArgumentNullException("type");

			if (type == typeof(DAPropertyBrowseNode))
				return Resource1.DAPropertyNodePresentation_GetTypeName_DAPropertyBrowseNode;
			return null;
		}

		/// <summary>
		/// Rich text for the info pane is built from the node and the current PresentationScheme;
		/// other node kinds get null.
		/// </summary>
		public string GetInfoText(object node)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");

			var itemBrowseNode = node as IDAPropertyBrowseNode;
			if (itemBrowseNode != null)
				return IDAPropertyBrowseNodeContent.GetRichText(itemBrowseNode, PresentationScheme);
			return null;
		}

		public IEnumerable<Guid?> GetNodeIconGuids(object node)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");

			return Enumerable.Empty<Guid?>();
		}

		/// <summary>
		/// Uses exact type equality, so only DAPropertyBrowseNode itself gets the property columns
		/// here.
		/// </summary>
		public IEnumerable<Guid> GetTypeColumns(Type type)
		{
			// Contract
			if (type == null)
				throw new ArgumentNullException("type");

			if (type == typeof(DAPropertyBrowseNode))
				return GetPropertyColumns();
			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Unlike GetTypeColumns, subclasses of DAPropertyBrowseNode also get the property icon.
		/// </summary>
		public IEnumerable<Guid> GetTypeIconGuids(Type type)
		{
			// Contract
			if (type == null)
				throw new ArgumentNullException("type");

			if (type.IsSameOrSubclassOf(typeof(DAPropertyBrowseNode)))
				return new[] { PropertyIconGuid };
			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Returns false after the checks, leaving nodeStyle unchanged.
		/// </summary>
		public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");
			if (nodeStyle == null)
				throw new ArgumentNullException("nodeStyle");

			return false;
		}

		/// <summary>
		/// Only validates the argument; nothing follows creation or editing of a property node.
		/// </summary>
		public void NodeCreated(object node)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");
		}

		public void NodeEdited(object node)
		{
			// Contract
			if (node == null)
				throw new ArgumentNullException("node");
		}

		#endregion
	}
}
