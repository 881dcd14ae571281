using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// A node presentation that presents nothing; derived classes override what they present.
    /// </summary>
    public class NodePresentation : INodePresentation
    {
        public NodePresentation()
        {
            PresentationScheme = new PresentationScheme();
        } // NodePresentation

        [NotNull]
        public PresentationScheme PresentationScheme { get; set; }

        public virtual bool CreateNode(object parentNode, Type type, out object nodeCreated)
        {
            nodeCreated = null;
            return false;
        } // CreateNode

        public virtual bool EditNode(object oldNode, out object newNode)
        {
            newNode = null;
            return false;
        } // EditNode

        public virtual IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid) => null;

        public virtual BrowseColumnParameters GetColumnParameters(Guid columnGuid) => null;

        public virtual IEnumerable<Guid> GetColumnsForParent(object parentNode) => Enumerable.Empty<Guid>();

        public virtual string GetContent(object node, Guid columnGuid) => null;

        public virtual IEnumerable<ToolStripItem> GetContextMenuItems(object node) => Enumerable.Empty<ToolStripItem>();

        public virtual string GetCreateNodeNameHint(object parentNode, Type type) => null;

        public virtual object GetDefaultBranchFilter(object parentNode) => null;

        public virtual object GetDefaultLeafFilter(object parentNode) => null;

        public virtual string GetDisplayName(object node, BrowseNodesFormViews view) => null;

        public virtual string GetInfoText(object node) => null;

        public virtual IEnumerable<Guid?> GetNodeIconGuids(object node) => Enumerable.Empty<Guid?>();

        public virtual IEnumerable<Guid> GetTypeIconGuids(Type type) => Enumerable.Empty<Guid>();

        public virtual IEnumerable<Guid> GetTypeColumns(Type type) => Enumerable.Empty<Guid>();

        public virtual string GetTypeName(Type type) => null;

        public virtual bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle) => false;

        public virtual void NodeCreated(object node) { }

        public virtual void NodeEdited(object node) { }
    } // NodePresentation


    /// <summary>
    /// A node presentation for the nodes of one type, shown with one icon and, unless overridden, their ToString text.
    /// </summary>
    public class TypeNodePresentation<TNode> : NodePresentation
    {
        public TypeNodePresentation([NotNull] string typeName, [CanBeNull] Image image, Guid iconGuid)
        {
            TypeName = typeName;
            _image = image;
            _iconGuid = iconGuid;
        } // TypeNodePresentation

        [NotNull]
        public string TypeName { get; private set; }

        public override IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            return (iconGuid == _iconGuid && _image != null) ? new[] { new BrowseStateIcon(_image) } : null;
        } // GetBrowseStateIcons

        public override string GetDisplayName(object node, BrowseNodesFormViews view)
        {
            return (node is TNode) ? NodeText((TNode)node) : null;
        } // GetDisplayName

        public override string GetInfoText(object node)
        {
            if (!(node is TNode))
                return null;
            using (var builder = new RichTextBuilder())
            {
                builder.SetStyle(PresentationScheme.LabelStyle).AppendText(TypeName + ": ")
                    .SetStyle(PresentationScheme.DataStyle).AppendTextLine(NodeText((TNode)node));
                return builder.ToString();
            }
        } // GetInfoText

        public override IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            return (node is TNode) ? new Guid?[] { _iconGuid } : Enumerable.Empty<Guid?>();
        } // GetNodeIconGuids

        public override IEnumerable<Guid> GetTypeIconGuids(Type type)
        {
            return typeof(TNode).IsAssignableFrom(type) ? new[] { _iconGuid } : Enumerable.Empty<Guid>();
        } // GetTypeIconGuids

        public override string GetTypeName(Type type)
        {
            return typeof(TNode).IsAssignableFrom(type) ? TypeName : null;
        } // GetTypeName

        /// <summary>The text shown for the node.</summary>
        [NotNull]
        protected virtual string NodeText([NotNull] TNode node) => node.ToString() ?? "";

        [CanBeNull] private readonly Image _image;
        private readonly Guid _iconGuid;
    } // TypeNodePresentation


    /// <summary>Presents the root node of a browse tree, under a given name.</summary>
    public class RootNodePresentation : TypeNodePresentation<RootBrowseNode>
    {
        public RootNodePresentation([NotNull] string name) : this(null, name) { }

        public RootNodePresentation([CanBeNull] Icon icon, [NotNull] string name)
            : base("Root", (icon != null) ? icon.ToBitmap() : BrowseIcons.Root, new Guid("{6E2F6C0B-3B43-4B7E-9D0F-6A1C2B9E4A01}"))
        {
            Name = name ?? "";
        } // RootNodePresentation

        [NotNull]
        public string Name { get; private set; }

        protected override string NodeText(RootBrowseNode node) => Name;
    } // RootNodePresentation


    /// <summary>Presents network domain nodes.</summary>
    public class NetworkDomainNodePresentation : TypeNodePresentation<NetworkDomainBrowseNode>
    {
        public NetworkDomainNodePresentation()
            : base("Network domain", BrowseIcons.Branch, new Guid("{0C1F3F0E-7E62-4C4B-8A53-2E1B0D5C6A02}"))
        {
        } // NetworkDomainNodePresentation

        protected override string NodeText(NetworkDomainBrowseNode node)
        {
            string text = node.ToString();
            return string.IsNullOrEmpty(text) ? "(local domain)" : text;
        } // NodeText
    } // NetworkDomainNodePresentation


    /// <summary>Presents host nodes.</summary>
    public class HostNodePresentation : TypeNodePresentation<HostBrowseNode>
    {
        public HostNodePresentation()
            : base("Host", BrowseIcons.Computer, new Guid("{A8E3C7B1-51D4-4C2E-9F5A-3D7B6E1C0A03}"))
        {
        } // HostNodePresentation

        protected override string NodeText(HostBrowseNode node)
        {
            return (node.HostName.Length == 0) ? "(any host)" : node.HostName;
        } // NodeText

        public override string GetInfoText(object node)
        {
            var hostBrowseNode = node as HostBrowseNode;
            return (hostBrowseNode != null) ? HostBrowseNodeContent.GetRichText(hostBrowseNode, PresentationScheme) : null;
        } // GetInfoText
    } // HostNodePresentation


    /// <summary>Presents computer nodes.</summary>
    public class ComputerNodePresentation : TypeNodePresentation<ComputerBrowseNode>
    {
        public ComputerNodePresentation()
            : base("Computer", BrowseIcons.Computer, new Guid("{3B9D2E4F-8C1A-4F6B-A2D7-5E0C9B8A7D04}"))
        {
        } // ComputerNodePresentation

        public override string GetInfoText(object node)
        {
            var computerBrowseNode = node as ComputerBrowseNode;
            return (computerBrowseNode != null) ? ComputerBrowseNodeContent.GetRichText(computerBrowseNode, PresentationScheme) : null;
        } // GetInfoText
    } // ComputerNodePresentation


    /// <summary>Presents endpoint nodes.</summary>
    public class EndpointNodePresentation : TypeNodePresentation<EndpointBrowseNode>
    {
        public EndpointNodePresentation()
            : base("Endpoint", BrowseIcons.Leaf, new Guid("{9F4A1B6C-2D3E-4A5B-8C7D-0E1F2A3B4C05}"))
        {
        } // EndpointNodePresentation

        public override string GetInfoText(object node)
        {
            var endpointBrowseNode = node as EndpointBrowseNode;
            return (endpointBrowseNode != null) ? EndpointBrowseNodeContent.GetRichText(endpointBrowseNode, PresentationScheme) : null;
        } // GetInfoText
    } // EndpointNodePresentation


    /// <summary>Presents the nodes of members of the enumeration <typeparamref name="TEnum"/>.</summary>
    public class EnumMemberNodePresentation<TEnum> : TypeNodePresentation<EnumMemberBrowseNode<TEnum>>
        where TEnum : struct
    {
        public EnumMemberNodePresentation([NotNull] string typeName, [CanBeNull] Icon icon, Guid iconGuid)
            : base(typeName, (icon != null) ? icon.ToBitmap() : BrowseIcons.Leaf, iconGuid)
        {
        } // EnumMemberNodePresentation

        protected override string NodeText(EnumMemberBrowseNode<TEnum> node) => node.Value.ToString();
    } // EnumMemberNodePresentation


    /// <summary>
    /// Joins node presentations: each question goes to the presentations in order, and the first answer counts.
    /// </summary>
    public class CompositeNodePresentation : INodePresentation, IEnumerable<INodePresentation>
    {
        public void Add([NotNull] INodePresentation nodePresentation)
        {
            if (nodePresentation == null)
                throw new ArgumentNullException(nameof(nodePresentation));
            _presentations.Add(nodePresentation);
        } // Add

        public IEnumerator<INodePresentation> GetEnumerator() => _presentations.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool CreateNode(object parentNode, Type type, out object nodeCreated)
        {
            foreach (var presentation in _presentations)
                if (presentation.CreateNode(parentNode, type, out nodeCreated))
                    return true;
            nodeCreated = null;
            return false;
        } // CreateNode

        public bool EditNode(object oldNode, out object newNode)
        {
            foreach (var presentation in _presentations)
                if (presentation.EditNode(oldNode, out newNode))
                    return true;
            newNode = null;
            return false;
        } // EditNode

        public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            foreach (var presentation in _presentations)
            {
                IEnumerable<BrowseStateIcon> icons;
                try
                {
                    icons = presentation.GetBrowseStateIcons(iconGuid);
                }
                catch (ArgumentException)
                {
                    continue;   // the presentation does not know the icon
                }
                if (icons != null && icons.Any())
                    return icons;
            }
            return null;
        } // GetBrowseStateIcons

        public BrowseColumnParameters GetColumnParameters(Guid columnGuid) => First(p => p.GetColumnParameters(columnGuid));

        public IEnumerable<Guid> GetColumnsForParent(object parentNode) => Union(p => p.GetColumnsForParent(parentNode));

        public string GetContent(object node, Guid columnGuid) => First(p => p.GetContent(node, columnGuid));

        public IEnumerable<ToolStripItem> GetContextMenuItems(object node) => Union(p => p.GetContextMenuItems(node));

        public string GetCreateNodeNameHint(object parentNode, Type type) => First(p => p.GetCreateNodeNameHint(parentNode, type));

        public object GetDefaultBranchFilter(object parentNode) => First(p => p.GetDefaultBranchFilter(parentNode));

        public object GetDefaultLeafFilter(object parentNode) => First(p => p.GetDefaultLeafFilter(parentNode));

        public string GetDisplayName(object node, BrowseNodesFormViews view) => First(p => p.GetDisplayName(node, view));

        public string GetInfoText(object node) => First(p => p.GetInfoText(node));

        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            foreach (var presentation in _presentations)
            {
                var guids = presentation.GetNodeIconGuids(node);
                if (guids != null && guids.Any())
                    return guids;
            }
            return Enumerable.Empty<Guid?>();
        } // GetNodeIconGuids

        public IEnumerable<Guid> GetTypeIconGuids(Type type) => Union(p => p.GetTypeIconGuids(type));

        public IEnumerable<Guid> GetTypeColumns(Type type) => Union(p => p.GetTypeColumns(type));

        public string GetTypeName(Type type) => First(p => p.GetTypeName(type));

        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            return _presentations.Any(presentation => presentation.ModifyNodeStyle(node, nodeStates, nodeStyle));
        } // ModifyNodeStyle

        public void NodeCreated(object node)
        {
            foreach (var presentation in _presentations)
                presentation.NodeCreated(node);
        } // NodeCreated

        public void NodeEdited(object node)
        {
            foreach (var presentation in _presentations)
                presentation.NodeEdited(node);
        } // NodeEdited

        [CanBeNull]
        private T First<T>([NotNull] Func<INodePresentation, T> question) where T : class
        {
            return _presentations.Select(question).FirstOrDefault(answer => answer != null);
        } // First

        [NotNull]
        private IEnumerable<T> Union<T>([NotNull] Func<INodePresentation, IEnumerable<T>> question)
        {
            return _presentations.SelectMany(presentation => question(presentation) ?? Enumerable.Empty<T>()).Distinct().ToList();
        } // Union

        [NotNull] private readonly List<INodePresentation> _presentations = new List<INodePresentation>();
    } // CompositeNodePresentation


    /// <summary>
    /// Completes a node presentation: nodes it gives no name, type name or information for are shown by their
    /// ToString text and type.
    /// </summary>
    public class TypeEnhancedNodePresentation : CompositeNodePresentation
    {
        public TypeEnhancedNodePresentation([NotNull] INodePresentation nodePresentation)
        {
            if (nodePresentation == null)
                throw new ArgumentNullException(nameof(nodePresentation));
            Add(nodePresentation);
            Add(new FallbackNodePresentation(this));
        } // TypeEnhancedNodePresentation

        private sealed class FallbackNodePresentation : NodePresentation
        {
            public FallbackNodePresentation([NotNull] INodePresentation owner)
            {
                _owner = owner;
            } // FallbackNodePresentation

            public override string GetDisplayName(object node, BrowseNodesFormViews view) => node.ToString() ?? "";

            public override string GetTypeName(Type type) => type.Name;

            public override string GetInfoText(object node)
            {
                using (var builder = new RichTextBuilder())
                {
                    builder.SetStyle(PresentationScheme.LabelStyle).AppendText(_owner.GetTypeName(node.GetType()) + ": ")
                        .SetStyle(PresentationScheme.DataStyle).AppendTextLine(_owner.GetDisplayName(node, BrowseNodesFormViews.Details));
                    return builder.ToString();
                }
            } // GetInfoText

            public override IEnumerable<Guid?> GetNodeIconGuids(object node)
            {
                return _owner.GetTypeIconGuids(node.GetType()).Select(guid => (Guid?)guid).ToList();
            } // GetNodeIconGuids

            [NotNull] private readonly INodePresentation _owner;
        } // FallbackNodePresentation
    } // TypeEnhancedNodePresentation
} // BriviNex.BaseLib.Forms.Browsing
