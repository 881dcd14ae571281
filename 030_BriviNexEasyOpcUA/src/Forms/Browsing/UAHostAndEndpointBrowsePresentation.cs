using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms.Browsing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// Browse presentation for UA endpoints.
	/// </summary>
	internal class UAHostAndEndpointBrowsePresentation : HostAndEndpointBrowsePresentation
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAHostAndEndpointBrowsePresentation()
		{
		}

		/// <summary>
		/// Gets a text for element with given identification.
		/// </summary>
		/// <param name="id">Element identification.</param>
		/// <returns>
		/// Text for the element, or null for the default text.
		/// </returns>
		public override String GetText(BrowseNodesTextId id)
		{
			// Only the dialog title is replaced; every other text falls back to the base
			// presentation.
			switch (id)
			{
				case BrowseNodesTextId.DialogTitle:
					return Resource1.UAHostAndEndpointDialog_Title;

				default:
					return base.GetText(id);
			}
		}
	}
}
