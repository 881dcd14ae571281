using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// <i>Richly-formattable node content</i> representing a node from an Alarm and Events address space.
    /// It can be used e.g. in the <see cref="NodeBrowsePresentation">NodeBrowsePresentation</see> class.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        MessageId = "IAE")]
    [ComVisible(false)]
    public class IAENodeBrowseNodeContent : ContentObject<IAENodeBrowseNode>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IAENodeBrowseNodeContent"/> class for a given node.
        /// </summary>
        /// <param name="nodeBrowseNode"><see cref="IAENodeBrowseNode">IAENodeBrowseNode</see> that features the node.</param>
        /// <exception cref="System.ArgumentNullException">nodeBrowseNode is <see langword="null"/>.</exception>

        public IAENodeBrowseNodeContent([NotNull] IAENodeBrowseNode nodeBrowseNode)
            : base(nodeBrowseNode)
        {
            // The base constructor has already run with the argument by the time this check
            // executes, so a null node reaches the base class before this exception is thrown.
            if (nodeBrowseNode == null) throw new ArgumentNullException("nodeBrowseNode");
        }

        #endregion  // Constructors

        #region Public Methods

        /// <summary>
        /// Returns the content of the node as rich text.
        /// </summary>
        /// <param name="nodeBrowseNode"><see cref="IAENodeBrowseNode">IAENodeBrowseNode</see> that features the node.</param>
        /// <param name="presentationScheme">A <see cref="PresentationScheme"/>.</param>
        /// <returns>Rich text that can be assigned to a RichTextBox</returns>
        /// <exception cref="System.ArgumentNullException">nodeBrowseNode is <see langword="null"/> <i>or</i> presentationScheme is <see langword="null"/>.</exception>

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"),
         SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [NotNull]
        public static string GetRichText([NotNull] IAENodeBrowseNode nodeBrowseNode,
            [NotNull] PresentationScheme presentationScheme)
        {
            if (nodeBrowseNode == null) throw new ArgumentNullException("nodeBrowseNode");
            if (presentationScheme == null) throw new ArgumentNullException("presentationScheme");

            // The builder is disposed when the block exits, including on every return path, so the
            // returned text must be taken with ToString before leaving the block.
            using (RichTextBuilder richTextBuilder = new RichTextBuilder())
            {
                {
                    // A null qualified name is printed as an empty string, so the label line is
                    // always emitted, even for a node without a name.
                    string qualifiedName = nodeBrowseNode.NodeDescriptor.QualifiedName;
                    richTextBuilder.
                        SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.AEAreasAndSourcesNodePresentation_QualifiedNameLabel).
                        SetStyle(presentationScheme.DataStyle).AppendTextLine(qualifiedName ?? "");
                }

                // The flags line appears only when the node has an element; a node known only by
                // its descriptor shows just the qualified name.
                AddressSpace.AENodeElement nodeElement = nodeBrowseNode.NodeElement;
                if (nodeElement != null)
                {
                    // The flags are appended in a fixed order: area, root, source. A node that is
                    // none of these still gets a flags label followed by an empty value.
                    List<string> flags = new List<string>();
                    if (nodeElement.IsArea) flags.Add(Resource1.AEAreaOrSourceNodePresentation_GetInfoText_Area);
                    if (nodeElement.IsRoot) flags.Add(Resource1.AEAreaOrSourceNodePresentation_GetInfoText_Root);
                    if (nodeElement.IsSource) flags.Add(Resource1.AEAreaOrSourceNodePresentation_GetInfoText_Source);
                    // String.Join with an empty list yields an empty string, so the label is
                    // followed by an empty data line rather than being omitted.
                    richTextBuilder.
                        SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.AEAreasAndSourcesNodePresentation_FlagsLabel).
                        SetStyle(presentationScheme.DataStyle).AppendTextLine(String.Join(Resource1.AEAreaOrSourceNodePresentation_GetInfoText_Separator, flags));
                }

                return richTextBuilder.ToString();
            }
        }

        #endregion  // Public Methods

        #region ContentObject overrides

        /// <summary>
        /// Gets a collection of the media types to which this content object can be rendered.
        /// </summary>
        public override ISet<string> MediaTypes
        {
            // A new set is built on every read, so callers may modify the returned set without
            // affecting this object.
            get { return new HashSet<string> { "text/richtext" }; }
        }

        #endregion  // ContentObject overrides

        #region ContentObject implementation

        /// <summary>
        /// Gets an object representing the content converted to a given media type, possibly using other rendering
        /// object as a parameter.
        /// </summary>
        /// <inheritdoc/>
        /// <exception cref="ArgumentNullException">mediaType is <see langword="null"/>.</exception>

        public override object GetMedia(string mediaType, object rendering)
        {
            if (mediaType == null) throw new ArgumentNullException("mediaType");

            // Media types are compared exactly and case-sensitively. Any type other than the one
            // listed in MediaTypes yields null rather than an exception.
            switch (mediaType)
            {
                case "text/richtext":
                    // A rendering argument that is not a PresentationScheme, including null,
                    // silently falls back to the default scheme.
                    return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
            }

            return null;
        }

        #endregion  // ContentObject implementation
    }
}
