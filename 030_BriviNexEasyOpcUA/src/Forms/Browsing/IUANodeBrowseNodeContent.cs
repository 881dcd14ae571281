using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Browsing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// Presents an <see cref="IUANodeBrowseNode"/> as a content object.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "IUA")]
	[ComVisible(false)]
	public class IUANodeBrowseNodeContent : BaseLib.ContentObject<IUANodeBrowseNode>
	{
		#region Construction

		/// <summary>
		/// Initializes a new instance of <see cref="IUANodeBrowseNodeContent"/> class.
		/// </summary>
		/// <param name="nodeBrowseNode">Node to wrap.</param>
		public IUANodeBrowseNodeContent([NotNull] IUANodeBrowseNode nodeBrowseNode)
			: base(nodeBrowseNode)
		{
			if (nodeBrowseNode == null)
				throw new ArgumentNullException(nameof(nodeBrowseNode));
			Contract.EndContractBlock();
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Gets rich text for a given node.
		/// </summary>
		/// <param name="nodeBrowseNode">Node to present the value for.</param>
		/// <param name="presentationScheme">Presentation scheme that governs presentation.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] // Done via contract.
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")] // Done via contract.
		[NotNull]
		public static String GetRichText([NotNull] IUANodeBrowseNode nodeBrowseNode,
			[NotNull] PresentationScheme presentationScheme)
		{
			if (nodeBrowseNode == null)
				throw new ArgumentNullException(nameof(nodeBrowseNode));
			if (presentationScheme == null)
				throw new ArgumentNullException(nameof(presentationScheme));
			Contract.EndContractBlock();

			using (var richTextBuilder = new RichTextBuilder())
			{
				// The node ID and the browse path come from the node descriptor and are always
				// written.
				UANodeId nodeId = nodeBrowseNode.NodeDescriptor.NodeId;
				// Each line is written as a label style followed by a value style. Identifiers use
				// the code style, and descriptive values use the data style.
				richTextBuilder
					.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_NodeIdLabel)
					.SetStyle(presentationScheme.CodeStyle).AppendTextLine(nodeId.ToString());

				UABrowsePath browsePath = nodeBrowseNode.NodeDescriptor.BrowsePath;
				richTextBuilder
					.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_BrowsePathLabel)
					.SetStyle(presentationScheme.DataStyle).AppendTextLine(browsePath.ToString());
				
				UANodeElement nodeElement = nodeBrowseNode.NodeElement;
				// Node details may not be available; without them the text contains only the node
				// ID and the browse path.
				if (nodeElement != null)
				{
					richTextBuilder
						.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_NodeClassLabel)
						.SetStyle(presentationScheme.DataStyle).AppendTextLine(nodeElement.NodeClass.ToString());

					// BrowseName, TypeDefinition and ReferenceTypeId are converted with ToString
					// without a null check, so each of them is expected to be non-null here.
					UAQualifiedName browseName = nodeElement.BrowseName;
					richTextBuilder
						.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_BrowseNameLabel)
						.SetStyle(presentationScheme.DataStyle).AppendTextLine(browseName.ToString());

					UANodeId typeDefinition = nodeElement.TypeDefinition;
					richTextBuilder
						.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_TypeDefinitionLabel)
						.SetStyle(presentationScheme.CodeStyle).AppendTextLine(typeDefinition.ToString());

					UANodeId referenceTypeId = nodeElement.ReferenceTypeId;
					richTextBuilder
						.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UANodeNodePresentation_ReferenceTypeLabel)
						.SetStyle(presentationScheme.CodeStyle).AppendTextLine(referenceTypeId.ToString());
				}

				// The text is read before the using block disposes the builder.
				return richTextBuilder.ToString();
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Set invariable for supported representations the current formatted value can present itself as.
		/// </summary>
		public override ISet<String> MediaTypes
		{
			get
			{
				// A new set is returned on every call, so a caller that changes it does not change
				// what other callers get.
				var result = new HashSet<String> {"text/richtext"};
				return result;
			}
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Gets the representation of the content that was requested for, using the given argument.
		/// </summary>
		/// <param name="mediaType">Media type the value is requested for.</param>
		/// <param name="rendering">Rendering to parametrize the presentation.</param>
		/// <returns>
		/// Text representation of the value.
		/// </returns>
		public override Object GetMedia(String mediaType, Object rendering)
		{
			if (mediaType == null)
				throw new ArgumentNullException(nameof(mediaType));
			Contract.EndContractBlock();

			// Media types are compared exactly and case-sensitively; any other type returns null
			// and not an exception.
			switch (mediaType)
			{
				case "text/richtext":
					// If the rendering is missing or is not a PresentationScheme, the default
					// scheme is used instead of failing.
					return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
				default:
					return null;
			}
		}

		#endregion
	}
}
