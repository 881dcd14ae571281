using System;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	/// <summary>
	/// Contains definition of the appearance of the <see cref="DABrowseNodesDialog"/> dialog
	/// component when used in browsing OPC items.
	/// </summary>
	/// <remarks>
	/// <para>
	/// For a general description on presentation, see <see cref="BriviNex.BaseLib.Forms.Browsing.IBrowsePresentation"/>.
	/// </para>
	/// </remarks>
	/// <seealso cref="BriviNex.BaseLib.Forms.Browsing.IBrowsePresentation"/>
	/// <seealso cref="DABrowseNodesDialog"/>
	/// <seealso cref="DAItemNodePresentation"/>
	/// <seealso cref="DAPropertyBrowsePresentation"/>
	internal class DAItemBrowsePresentation : IBrowsePresentation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemBrowsePresentation"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemBrowsePresentation([NotNull] ServerDescriptor serverDescriptor)
		{
			//---

			this.PresentationScheme = new BriviNex.BaseLib.Forms.PresentationScheme();

			//---
			this.ServerDescriptor = serverDescriptor;
		}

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
			// The item dialog defines no static columns, so only the display-name column is shown
			// unless nodes add their own.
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
				// Only the texts that differ for item browsing are answered here; every other
				// identifier falls through to the shared default presentation.
				case BrowseNodesTextId.Title:
					return Resource1.OpcDAItemDialog_Title;
				case BrowseNodesTextId.BranchTreeLabel:
					return Resource1.OpcDAItemDialog_BranchTreeLabel;
				case BrowseNodesTextId.LeafListLabel:
					return Resource1.OpcDAItemDialog_LeafListLabel;
				case BrowseNodesTextId.ItemIDBoxLabel:
					return Resource1.OpcDAItemDialog_ItemIDBoxLabel;
				// The context text is built as rich text, a label style followed by a data style,
				// so both styles come from the current PresentationScheme at call time.
				case BrowseNodesTextId.ContextInfoText: // Server URL
				{
					// The builder is disposed once the string is taken, so the result must be read
					// before leaving the using block.
					using (var richTextBuilder = new RichTextBuilder())
					{
						// Only the server is shown here, on a single line; the property dialog
						// adds node path and item ID on further lines.
						richTextBuilder
							.SetStyle(this.PresentationScheme.LabelStyle).AppendText(Resource1.DAItemBrowsePresentation_GetText_Server)
							.SetStyle(this.PresentationScheme.DataStyle).AppendText(this.ServerDescriptor.ToString());
						// The returned string is rich-text markup, not plain text, and must go to
						// a control that renders it.
						return richTextBuilder.ToString();
					}
				}
				// Any identifier not handled above, including ones added to the enumeration later,
				// gets the default text.
				default:
					return DefaultBrowsePresentation.Instance.GetText(id);
			}
		}

		/// <summary>
		/// Gets the layout (arrangement) of the images in the image list.
		/// </summary>
		public System.Collections.Generic.IEnumerable<System.Drawing.Rectangle> GetIconLayout(
			BrowseNodesFormViews view, BrowseImageSize imageSize)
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

			return new BrowseColumnParameters(Resource1.NameColumnTitle, defaultWidth: 265);
		}

		/// <summary>
		/// Returns a text for the specified exception.
		/// </summary>
		/// <param name="exception">An exception object that represents the error that occurred. </param>
		public string GetExceptionText(Exception exception)
		{
			#region Contract

			// A null exception is rejected before delegating, so the default presentation never
			// receives null from here.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, nameof(exception));

			#endregion

			// Exception wording is not specialised for item browsing; it is identical to the
			// default dialog.
			return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
		}

		/// <summary>
		/// Returns an icon according to <paramref name="iconId"/>.
		/// </summary>
		/// <param name="iconId">Identification of the icon to retrieve.</param>
		public BrowseIcon GetIcon(
			BrowseNodesFormIcon iconId)
		{
			#region Contract

			// nothing

			#endregion

			//---

			switch (iconId)
			{
				// Only the waiting icon is replaced, with the same tag image used for leaves, so
				// the busy state matches the item look.
				case BrowseNodesFormIcon.Waiting:
					return new BrowseIcon(Resources.tag_green, System.Drawing.Color.White);
				// All other icons, including any new enumeration values, come from the default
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
