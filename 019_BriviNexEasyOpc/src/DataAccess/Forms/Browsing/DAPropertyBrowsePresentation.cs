using System;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	/// <summary>
	/// Contains definition of the appearance of the <see cref="DABrowseNodesDialog"/> dialog
	/// component when used in browsing OPC properties.
	/// </summary>
	/// <remarks>
	/// <para>
	/// For a general description on presentation, see <see cref="BriviNex.BaseLib.Forms.Browsing.IBrowsePresentation"/>.
	/// </para>
	/// </remarks>
	/// <seealso cref="BriviNex.BaseLib.Forms.Browsing.IBrowsePresentation"/>
	/// <seealso cref="DABrowseNodesDialog"/>
	/// <seealso cref="DAItemBrowsePresentation"/>
	/// <seealso cref="DAItemNodePresentation"/>
	internal class DAPropertyBrowsePresentation : IBrowsePresentation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DAPropertyBrowsePresentation"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="nodeDescriptor">The node descriptor.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAPropertyBrowsePresentation([NotNull] ServerDescriptor serverDescriptor,
			[NotNull] DANodeDescriptor nodeDescriptor)
		{
			//---

			this.PresentationScheme = new BriviNex.BaseLib.Forms.PresentationScheme();

			//---
			this.ServerDescriptor = serverDescriptor;
			// The node descriptor is kept for the context text, which reads its NodePath and
			// ItemId when asked.
			this.NodeDescriptor = nodeDescriptor;
		}

		/// <summary>
		/// A node descriptor of the item that the properties are to be browsed.
		/// </summary>
		[NotNull]
		public DANodeDescriptor NodeDescriptor { get; private set; }

		/// <summary>
		/// A <see cref="PresentationScheme"/> instance, used
		/// for presentation strings of rich-text format.
		/// </summary>
		[NotNull, InvalidValue(null, typeof(ArgumentNullException))] // valid not null
		public PresentationScheme PresentationScheme { get; set; }

		/// <summary>
		/// A server descriptor of the server in which the browsing dialog operates.
		/// </summary>
		[NotNull]
		public ServerDescriptor ServerDescriptor { get; private set; }

		#region IBrowseNodesPresentation Members

		/// <summary>
		/// Returns the collection of GUIDs of static columns.
		/// </summary>
		/// <returns>The column GUIDs.</returns>
		public System.Collections.Generic.IEnumerable<System.Guid> GetStaticColumns()
		{
			#region Contract

			// nothing

			#endregion

			return Enumerable.Empty<System.Guid>();
		}

		/// <summary>
		/// Returns the specified text.
		/// </summary>
		/// <param name="id">The text identifier.</param>
		public string GetText(BrowseNodesTextId id)
		{
			#region Contract

			// nothing

			#endregion

			//---
			switch (id)
			{
				// Item-specific labels such as the branch tree and item ID box are not answered
				// here, so those fall back to the defaults.
				case BrowseNodesTextId.Title:
					return Resource1.OpcDAPropertyDialog_Title;
				case BrowseNodesTextId.LeafListLabel:
					return Resource1.OpcDAPropertyDialog_PropertyListLabel;
				// Three label and value pairs are written: server, node path and item ID.
				case BrowseNodesTextId.ContextInfoText: // Server URL
				{
					// The builder is disposed at the end of the block, so the string must be taken
					// inside it.
					using (var richTextBuilder = new RichTextBuilder())
					{
						// AppendTextLine ends the server line so the node path starts on its own
						// line.
						richTextBuilder
							.SetStyle(this.PresentationScheme.LabelStyle).AppendText(Resource1.DAPropertyBrowsePresentation_GetText_Server)
							.SetStyle(this.PresentationScheme.DataStyle).AppendTextLine(this.ServerDescriptor.ToString());
						// The node path line also ends with a line break, keeping the item ID on a
						// third line.
						richTextBuilder
							.SetStyle(this.PresentationScheme.LabelStyle).AppendText(Resource1.DAPropertyBrowsePresentation_GetText_NodePathLabel)
							.SetStyle(this.PresentationScheme.DataStyle).AppendTextLine(this.NodeDescriptor.NodePath);
						// The last pair uses AppendText without a line break, so no empty trailing
						// line is produced.
						richTextBuilder
							.SetStyle(this.PresentationScheme.LabelStyle).AppendText(Resource1.OpcDAPropertyDialog_ItemIDLabel)
							.SetStyle(this.PresentationScheme.DataStyle).AppendText(this.NodeDescriptor.ItemId);

						// The result is rich-text markup built with the current PresentationScheme
						// styles.
						return richTextBuilder.ToString();
					}
				}
				// Every identifier not handled above falls back to the shared default text.
				default:
					return DefaultBrowsePresentation.Instance.GetText(id);
			}
		}

		/// <summary>
		/// Gets the layout (arrangement) of the images in the image list.
		/// </summary>
		public System.Collections.Generic.IEnumerable<System.Drawing.Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
		{
			#region Contract

			// nothing

			#endregion

			return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
		}

		/// <summary>
		/// Returns collection of icons to be put in the initial <see cref="BrowseNodesDialog.Icons"/> list.
		/// </summary>
		public System.Collections.Generic.IEnumerable<BrowseStateIcon> GetDefaultIcons()
		{
			#region Contract

			// nothing

			#endregion

			return DefaultBrowsePresentation.Instance.GetDefaultIcons();
		}

		/// <summary>
		/// Gets the parameters of the display-name column.
		/// </summary>
		public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
		{
			#region Contract

			// nothing

			#endregion

			return new BrowseColumnParameters(Resource1.DescriptionColumnTitle, defaultWidth: 208);
		}

		/// <summary>
		/// Returns a text for the specified exception.
		/// </summary>
		/// <param name="exception">An exception object that represents the error that occurred. </param>
		public string GetExceptionText(Exception exception)
		{
			#region Contract

			// Null is rejected here, so the default presentation is never called with a null
			// exception.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, nameof(exception));

			#endregion

			// Error text is the same as in the default dialog.
			return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
		}

		/// <summary>
		/// Returns an icon according to <paramref name="iconId"/>.
		/// </summary>
		/// <param name="iconId">Identification of the icon to retrieve.</param>
		public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
		{
			#region Contract

			// nothing

			#endregion

			//---

			switch (iconId)
			{
				// The waiting icon uses the properties image so the busy state matches what is
				// being browsed.
				case BrowseNodesFormIcon.Waiting:
					return new BrowseIcon(Resources.Properties, System.Drawing.Color.White);
				// All other icon identifiers, including future ones, come from the default
				// presentation.
				default:
					return DefaultBrowsePresentation.Instance.GetIcon(iconId);
			}
		}

		/// <summary>
		/// Returns a group of options.
		/// </summary>
		public BrowseNodesPresentationOptions GetPresentationOptions()
		{
			#region Contract

			// nothing

			#endregion

			return DefaultBrowsePresentation.Instance.GetPresentationOptions();
		}


		#endregion
	}
}
