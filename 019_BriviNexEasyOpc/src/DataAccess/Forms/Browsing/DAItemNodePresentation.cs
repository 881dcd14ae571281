using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	/// <summary>
	/// Contains definition of the appearance of a tree node or a list item in the
	/// <b>Browse OPC Item</b> dialog.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Nodes are visual elements in a UI that show structured information, for instance shows
	/// file/directory structure from a disk.
	/// Browsing in an OPC server may be visualized the same way.
	/// </para>
	/// </remarks>
	/// <seealso cref="BriviNex.BaseLib.Forms.Browsing.INodePresentation"/>
	/// <seealso cref="DABrowseNodesDialog"/>
	/// <seealso cref="DAItemBrowsePresentation"/>
	internal class DAItemNodePresentation : INodePresentation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemNodePresentation"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemNodePresentation()
		{
			//---

			this.PresentationScheme = new BriviNex.BaseLib.Forms.PresentationScheme();
		}

		/// <summary>
		/// A <see cref="PresentationScheme"/> instance, used
		/// for presentation strings of rich-text format.
		/// </summary>
		[NotNull, InvalidValue(null, typeof(ArgumentNullException))] // valid not null
		public PresentationScheme PresentationScheme { get; set; }

		#region INodePresentation Members

		/// <summary>
		/// Creates a new node.
		/// </summary>
		/// <param name="parentNode">The parent node in which the new node shall be created.</param>
		/// <param name="type">A type of node to be created.</param>
		/// <param name="nodeCreated">Returns the new node.</param>
		/// <returns>True if new node has been successfully created; otherwise, false.</returns>
		public bool CreateNode(object parentNode, Type type, out object nodeCreated)
		{
			#region Contract

			// Both arguments are required even though no node is ever created.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(type != null, nameof(type));

			#endregion

			//---

			nodeCreated = null;
			// Nodes can never be created from this dialog; the out value is always null when false
			// is returned.
			return false;
		}

		/// <summary>
		/// Edits a node.
		/// </summary>
		/// <param name="oldNode">An node to be edited.</param>
		/// <param name="newNode">Returns the new node.</param>
		/// <returns>True if new node has been successfully edited; otherwise, false.</returns>
		public bool EditNode(object oldNode, out object newNode)
		{
			#region Contract

			// The argument is checked even though editing is never supported.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(oldNode != null, nameof(oldNode));

			#endregion

			//---

			newNode = null;
			// Editing always fails, leaving newNode null.
			return false;
		}

		/// <summary>
		/// Returns set of images that the <see cref="BrowseNodesDialog"/> adds to its default image list.
		/// </summary>
		/// <param name="iconGuid">A globally unique identifier that determines which icon
		/// the dialog being requested.</param>
		/// <remarks>
		/// <para>
		/// The result is an ordered collection of <see cref="BrowseStateIcon">BrowseStateIcon</see> objects.
		/// For a known icon GUID, the collection contains a single element, that being the desired image.
		/// For an unknown icon GUID, an <see cref="ArgumentException"/> is thrown.
		/// </para>
		/// </remarks>
		/// <seealso cref="INodePresentation"/>
		public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
		{
			#region Contract

			// nothing

			#endregion

			//---

			if (iconGuid == BranchIconGuid)
				return new BrowseStateIcon[] { Resources.Places_folder_green };

			// Each known GUID maps to exactly one image, the single state the node shows.
			if (iconGuid == LeafIconGuid)
				return new BrowseStateIcon[] { Resources.tag_green };

			// The root icon differs from the plain branch folder so the top of the tree is
			// recognisable.
			if (iconGuid == RootIconGuid)
				return new BrowseStateIcon[] { Resources.Places_folder_green_square_little_filled_black };

			// An unknown GUID is an error, not an empty result; callers must only ask for GUIDs
			// returned by GetNodeIconGuids.
			throw new ArgumentException(Resources.GetBrowseStateIcon_UnknownIconGuid, nameof(iconGuid));
		}

		/// <summary>
		/// Returns column parameters as specified by the column <paramref name="columnGuid"/>.
		/// </summary>
		/// <param name="columnGuid">A globally unique identifier that determines which column
		/// the dialog is requesting.</param>
		public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
		{
			#region Contract

			// nothing

			#endregion

			//---

			return null;
		}

		/// <summary>
		/// Returns an array of GUIDs of all columns that the server provides information for a given parent node in the
		/// browse tree.
		/// </summary>
		/// <param name="parentNode">The parent node whose children are displayed in the
		/// leaf list.</param>
		public IEnumerable<Guid> GetColumnsForParent(object parentNode)
		{
			#region Contract

			// No extra columns are ever added for any parent, so the list shows only the display
			// name.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

			#endregion

			//---

			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Returns the content of a cell in particular column and row, as specified by parameters.
		/// </summary>
		/// <param name="node">A node that specifies the row.</param>
		/// <param name="columnGuid">A unique identifier of an existing column.</param>
		public string GetContent(object node, Guid columnGuid)
		{
			#region Contract

			// Cell content is always null, since no columns other than the display name exist.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---

			string result = null;
			// Null rather than an empty string is returned for every cell.
			return result;
		}

		/// <summary>
		/// Returns a collection of <see cref="ToolStripItem"/>s that are inserted into the the node context menu.
		/// </summary>
		/// <param name="node">Node that the menu items shall cover.</param>
		/// <seealso cref="BrowseNodesDialog.BrowseNodeContextMenuStrip"/>
		public IEnumerable<ToolStripItem> GetContextMenuItems(object node)
		{
			#region Contract

			// No context menu items are added for any node.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---

			return Enumerable.Empty<ToolStripItem>();
		}

		/// <summary>
		/// Returns a suggested name for a new node of a specified type in the specified parent node.
		/// </summary>
		/// <param name="parentNode">A node in which a new node is to be created.</param>
		/// <param name="type">A type of node to be created.</param>
		/// <returns>The hint.</returns>
		public string GetCreateNodeNameHint(object parentNode, Type type)
		{
			#region Contract

			// Both arguments are required though no hint is ever produced, as node creation is
			// never supported.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(type != null, nameof(type));

			#endregion

			//---

			string result = null;
			// No name hint is offered, matching CreateNode always failing.
			return result;
		}

		/// <summary>
		/// Returns a default branch filter to use when browsing the children of the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node in the address space.</param>
		/// <returns>A filter.</returns>
		/// <seealso cref="GetDefaultLeafFilter"/>
		public object GetDefaultBranchFilter(object parentNode)
		{
			#region Contract

			// Null is rejected here, so ProvideFilter always receives a node.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

			#endregion

			//---

			object result;

			// A filter is given only where children can be browsed; otherwise null means no
			// filter.
			if (ProvideFilter(parentNode))
				result = new DABranchBrowseFilter();
			else
				result = null;

			// Null is a valid result and is returned for leaves, unknown node types and
			// non-hierarchical servers.
			return result;
		}

		/// <summary>
		/// Returns a default leaf filter to use when browsing the children of the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node in the address space.</param>
		/// <returns>A filter.</returns>
		/// <seealso cref="GetDefaultBranchFilter"/>
		public object GetDefaultLeafFilter(object parentNode)
		{
			#region Contract

			// Null is rejected before ProvideFilter runs.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

			#endregion

			//---

			object result;

			// Uses the same rule as the branch filter, so both filters are present or absent
			// together.
			if (ProvideFilter(parentNode))
				result = new DALeafBrowseFilter();
			else
				result = null;

			// Null here means no leaf filter is applied.
			return result;
		}

		/// <summary>
		/// Returns a display name for a specified node in the specified view.
		/// </summary>
		/// <param name="node">The node whose display name is to be provided.</param>
		/// <param name="view">The view.</param>
		public string GetDisplayName(object node, BrowseNodesFormViews view)
		{
			#region Contract

			// A null node is rejected; any other object not of the node type gives a null name.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---
			var iDANodeBrowseNode = node as IDANodeBrowseNode;
			// Only nodes of this browse-node type get a name; all others fall to the null at the
			// end.
			if (iDANodeBrowseNode != null)
			{
				// The item ID box skips the short element name and always uses the descriptor, so
				// it shows the full identifier.
				if (view != BrowseNodesFormViews.ItemIDBox)
				{
					var daNodeElement = iDANodeBrowseNode.NodeElement;
					// An element is present only when the node is known in the address space;
					// otherwise the descriptor is used.
					if (daNodeElement != null)
					{
						// The root shows a fixed text instead of its name in every view.
						return (daNodeElement.IsRoot) ? Resource1.OpcDAItemDialog_RootElementText : daNodeElement.Name;
					}
				}

				// The descriptor is read without a null check, so it is expected to be set on
				// every such node.
				var daNodeDescriptor = iDANodeBrowseNode.NodeDescriptor;
				// Fallback order: root text, then item ID, then node path, then browse path; null
				// only when all are null.
				return (daNodeDescriptor.IsRoot) ? Resource1.OpcDAItemDialog_RootElementText :
					(daNodeDescriptor.ItemId != null) ? daNodeDescriptor.ItemId :
					(daNodeDescriptor.NodePath != null) ? daNodeDescriptor.NodePath :
					(daNodeDescriptor.BrowsePath != null) ? daNodeDescriptor.BrowsePath.ToString() : null;
			}

			// Objects of other types get no display name.
			return null;
		}

		/// <summary>
		/// Returns a display name of a specified type to be displayed in the drop-down type box.
		/// </summary>
		/// <param name="type">The node type.</param>
		/// <returns>A name.</returns>
		public string GetTypeName(Type type)
		{
			#region Contract

			// A null type is rejected; unknown types yield null.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(type != null, nameof(type));

			#endregion

			//---

			if (type == typeof(DANodeBrowseNode))
				return Resource1.DAItemNodePresentation_GetTypeName_DANodeBrowseNode;

			// Only the node browse type has a name in the type box.
			return null;
		}

		/// <summary>
		/// Returns an information text for a given node.
		/// </summary>
		/// <param name="node">The node.</param>
		public string GetInfoText(object node)
		{
			#region Contract

			// A null node is rejected; other node types give no info text.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---

			var iDANodeBrowseNode = node as IDANodeBrowseNode;
			// Info text is rich text built with the current PresentationScheme.
			if (iDANodeBrowseNode != null)
				return IDANodeBrowseNodeContent.GetRichText(iDANodeBrowseNode, this.PresentationScheme);

			// Objects of other types have no info text.
			return null;
		}

		/// <summary>
		/// Returns an array of GUIDs of images (<see cref="INodePresentation.GetBrowseStateIcons"/>
		/// that need to be displayed by an instance of a node of the specified type.
		/// </summary>
		/// <param name="node">A node to be displayed.</param>
		/// <remarks>
		/// <para>
		/// A root node gets the root icon, a branch gets the branch icon and a leaf gets the leaf icon.
		/// Otherwise, the collection returned is empty.
		/// </para>
		/// </remarks>
		public IEnumerable<Guid?> GetNodeIconGuids(object node)
		{
			#region Contract

			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---

			bool isRoot;
			// The hint flag is not used for icons, only for styling.
			bool isHint;
			// Nodes of an unknown type show no icon.
			if (!DetermineNodeAttributes(node, out isRoot, out isHint))
				return Enumerable.Empty<Guid?>();

			// Root is tested first, so a root never gets the branch or leaf icon.
			if (isRoot)
				return new Guid?[] { RootIconGuid };

			// A node with no address-space element yields no icon here, unless it is the root.
			var iDANodeBrowseNode = node as IDANodeBrowseNode;
			if (iDANodeBrowseNode != null)
			{
				var daNodeElement = iDANodeBrowseNode.NodeElement;
				if (daNodeElement != null)
				{
					// Branch is tested before leaf, so an element that is both shows the branch
					// icon.
					if (daNodeElement.IsBranch)
						return new Guid?[] { BranchIconGuid };
					if (daNodeElement.IsLeaf)
						return new Guid?[] { LeafIconGuid };
				}
			}

			// Nodes that are neither root, branch nor leaf show no icon.
			return Enumerable.Empty<Guid?>();
		}

		/// <summary>
		/// Returns a collection of GUIDs of all columns
		/// that a desired type of node may need. This is used when the first node of a particular type is being displayed,
		/// so that in when a subsequent node of the same type comes, the column does not need to be added dynamically.
		/// </summary>
		/// <param name="type">A type of node to query the columns for.</param>
		/// <returns>A collection of column GUIDs.</returns>
		public IEnumerable<Guid> GetTypeColumns(Type type)
		{
			#region Contract

			// No type asks for extra columns, so the list never adds columns.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(type != null, nameof(type));

			#endregion

			//---

			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Returns an array of GUIDs of images (<see cref="INodePresentation.GetBrowseStateIcons"/>
		/// that instances of the specified type need to be displayed.
		/// </summary>
		/// <param name="type">A type to be displayed.</param>
		/// <seealso cref="INodePresentation.GetNodeIconGuids"/>
		public IEnumerable<Guid> GetTypeIconGuids(Type type)
		{
			#region Contract

			// No icons are preloaded per type; icons are requested per node instead.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(type != null, nameof(type));

			#endregion

			//---

			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// Modifies node style.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="nodeStates">The node states.</param>
		/// <param name="nodeStyle">The proposed node style. The method may modify it.</param>
		/// <returns>
		/// True if the method modified the style with the intention to replace the original
		/// style; false otherwise.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
		{
			#region Contract

			// Both node and style are required, since the style may be changed in place.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));
			// The style object is changed in place, not replaced, so the caller sees the new font.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(nodeStyle != null, nameof(nodeStyle));

			#endregion

			//---

			bool isRoot;
			// Root and hint nodes get the same italic font; other nodes keep the proposed style.
			bool isHint;
			// Unknown node types leave the style untouched.
			if (!DetermineNodeAttributes(node, out isRoot, out isHint))
				return false;

			// Root is checked first so it returns true before the hint check.
			if (isRoot)
			{
				// The new font is based on the proposed font, keeping its family and size but only
				// italic style, so bold or underline are dropped.
				nodeStyle.Font = new System.Drawing.Font(nodeStyle.Font, System.Drawing.FontStyle.Italic);
				// True tells the caller the style has been replaced.
				return true;
			}

			// Hints are set only for nodes with an address-space element, so descriptor-only nodes
			// are never styled as hints.
			if (isHint)
			{
				// Hints share the root's italic look.
				nodeStyle.Font = new System.Drawing.Font(nodeStyle.Font, System.Drawing.FontStyle.Italic);
				// True signals that the changed style should be used.
				return true;
			}

			// False means the proposed style was not modified.
			return false;
		}

		/// <summary>
		/// Notifies the node presentation that the node has been created.
		/// </summary>
		/// <param name="node">A node that was created.</param>
		public void NodeCreated(object node)
		{
			#region Contract

			// Creation notices are checked for null but otherwise ignored.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---
		}

		/// <summary>
		/// Notifies the node presentation that the node has been edited.
		/// </summary>
		/// <param name="node">A node that was edited.</param>
		public void NodeEdited(object node)
		{
			#region Contract

			// Edit notices are checked for null but otherwise ignored.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(node != null, nameof(node));

			#endregion

			//---
		}

		#endregion

		/// <summary>
		/// Returns false for nodes of any other type; then both flags stay false.
		/// </summary>
		private static bool DetermineNodeAttributes([NotNull] object node,
			out bool isRoot, out bool isHint)
		{
			// Both flags start false so every return path leaves them set.
			isRoot = false;
			// Descriptor-only nodes never set the hint flag, so it stays false for them.
			isHint = false;

			// Only this node type carries the root and hint information.
			var iDANodeBrowseNode = node as IDANodeBrowseNode;
			if (iDANodeBrowseNode != null)
			{
				// A node known in the address space takes both flags from its element.
				var daNodeElement = iDANodeBrowseNode.NodeElement;
				if (daNodeElement != null)
				{
					// The element is known in the address space.
					isRoot = daNodeElement.IsRoot;
					// Hint comes only from the element; the descriptor has no hint information
					// here.
					isHint = daNodeElement.IsHint;
					// True means the flags are valid, even if both are false.
					return true;
				}
				// The element is NOT known in the address space.
				var daNodeDescriptor = iDANodeBrowseNode.NodeDescriptor;
				// Without an element only root can be known, read from the descriptor, which is
				// expected to be non-null.
				isRoot = daNodeDescriptor.IsRoot;

				// True still means the node type is recognised, with the hint flag left false.
				return true;
			}

			// False tells callers to use their default behaviour.
			return false;
		}

		/// <summary>
		/// These three GUIDs link GetNodeIconGuids to GetBrowseStateIcons; each must stay distinct
		/// and match in both methods.
		/// </summary>
		private static readonly Guid BranchIconGuid = new Guid("{5378F1DD-26D4-42F5-B29F-783F04D2A7AE}");
		private static readonly Guid LeafIconGuid = new Guid("{1017E947-F322-4F65-B74C-3EA56DF49B68}");
		private static readonly Guid RootIconGuid = new Guid("{5A3DAA87-B0E2-4D32-A487-698B24790261}");

		/// <summary>
		/// Decides whether branch and leaf filters are supplied for browsing below a parent node.
		/// </summary>
		private static bool ProvideFilter([NotNull] object parentNode)
		{
			// A node without an element in the address space is treated as browsable, so filters
			// are still given.
			var iDANodeBrowseNode = parentNode as IDANodeBrowseNode;
			if (iDANodeBrowseNode != null)
			{
				// Leaf elements get no filter since they have no children to browse.
				var daNodeElement = iDANodeBrowseNode.NodeElement;
				return (daNodeElement == null) || daNodeElement.IsBranch;
			}
			// For a server node, filters are given only when the server reports a hierarchical
			// address space.
			var iServerBrowseNode = parentNode as BriviNex.EasyOpc.Browsing.IServerBrowseNode;
			if (iServerBrowseNode != null)
			{
				// A server node with no element gets no filter.
				var serverElement = iServerBrowseNode.ServerElement;
				return (serverElement != null) &&
					((serverElement.ServerCategories.Families & AddressSpaceCategoryFamilies.Hierarchical) != 0);
			}
			// Parent nodes of any other type get no filter.
			return false;
		}

	}
}
