/*
 * Decides which levels of the OPC UA hierarchy (host, endpoint, node, attribute) a browse dialog
 * browses and shows, and builds the matching browseable and presentation objects. Element types
 * map to depths 1 to 5. A type is browseable only if it is SelectElementType or one of its
 * ancestors. CreateBrowseable and CreateNodePresentation compare depths against the depth of the
 * starting node and read AnyHost, EasyUAClient and SelectElementType, so those should be set
 * before either is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Extensions;
using Resource = BriviNex.EasyOpc.UA.Forms.Resource1;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Supports the <see cref="UABrowseDialog"/> class.
    /// </summary>
    internal class UABrowseDialogSupport
    {
        // === Construction/destruction ===

        /// <summary>
        /// Creates an object instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseDialogSupport([NotNull] EasyUAClient easyUAClient)
        {
            // Held for the endpoint and node browseables that CreateBrowseable builds later.
            EasyUAClient = easyUAClient;
        }

        // === Static methods ===

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public static int GetDepth(UAElementType elementType)
        {
            // Depths rise from None (1) to Attribute (5); NeedBrowseElementType and
            // NeedPresentElementType compare them with rootDepth. Any other enum value throws
            // ArgumentException.
            switch (elementType)
            {
                case UAElementType.None: return 1;
                case UAElementType.Host: return 2;
                case UAElementType.Endpoint: return 3;
                case UAElementType.Node: return 4;
                case UAElementType.Attribute: return 5;
                default:
                    throw new ArgumentException("Invalid OPC-UA element type when determining the depth.");
            }
        }

        /// <summary>
        /// Moves one level up the hierarchy; Host, None and any other value yield None, which ends
        /// the loop in IsBrowseable.
        /// </summary>
        public static UAElementType GetParentElementType(UAElementType elementType)
        {
            switch (elementType)
            {
                case UAElementType.Endpoint: return UAElementType.Host;
                case UAElementType.Node: return UAElementType.Endpoint;
                case UAElementType.Attribute: return UAElementType.Node;
                default: return UAElementType.None;
            }
        }

        [NotNull, LocalizationRequired(true)]
        public static string GetTitle(UAElementType elementType)
        {
            return String.Format(CultureInfo.CurrentCulture, Resource.UABrowseDialog_TitleFormat,
                GetDescription(elementType));
        }


        private static bool BranchPredicate([NotNull] UANodeElement nodeElement)
        {
            return ! BriviNex.EasyOpc.UA.Extensions.UANodeElementExtension.IsProperty(nodeElement);
        }

        /// <summary>
        /// Only Variable nodes count as leaves, so only they can be chosen at the Node level.
        /// </summary>
        private static bool LeafPredicate([NotNull] UANodeElement nodeElement)
        {
            return nodeElement.NodeClass == UANodeClass.Variable;
        }

        [NotNull, LocalizationRequired(true)]
        private static string GetDescription(UAElementType elementType)
        {
            // Description does not get localized.
            // ReSharper disable once AssignNullToNotNullAttribute
            var memberInfo = typeof(UAElementType).GetField(elementType.ToString());
            // Uses the enum field's Description attribute text; when the attribute or its text is
            // missing, it falls back to a resource format filled with the enum name.
            var descriptionAttribute = memberInfo.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>(false);
            return descriptionAttribute == null || descriptionAttribute.Description == null
                ? String.Format(CultureInfo.CurrentCulture, Resource.UABrowseDialog_ElementTypeFallbackDescriptionFormat,
                    elementType)
                : descriptionAttribute.Description;
        }

        // === Instance methods ===

        public bool AnyHost { get; set; }

        [NotNull]
        public EasyUAClient EasyUAClient { get; set; }

        public UAElementType SelectElementType { get; set; }

        [NotNull]
        public IBrowseable CreateBrowseable(int rootDepth)
        {
            // Levels are handled deepest first, and each included level replaces namedTypeSet, so
            // it ends with the parent types of the shallowest browsed level. Example:
            // SelectElementType Node, rootDepth 1: Attribute is skipped (not an ancestor of Node);
            // Node, Endpoint and Host are added, and namedTypeSet ends as {RootBrowseNode,
            // NetworkDomainBrowseNode}. With rootDepth 3, Endpoint fails 3 > 3 and the set stays
            // {UAEndpointBrowseNode, UANodeBrowseNode}. If no level qualifies, both the composite
            // and the set stay empty.
            var result = new CompositeBrowseable();
            var namedTypeSet = new HashSet<Type>();
            // Attribute
            if (NeedBrowseElementType(rootDepth, UAElementType.Attribute))
            {
                // Attribute children are the members of the UAAttributeId enum, listed under each
                // node browse node.
                IBrowseable enumValuePropertyBrowseable = new EnumMemberBrowseable<UAAttributeId>();
                result.AddAssociation(typeof (UANodeBrowseNode), enumValuePropertyBrowseable);
                namedTypeSet = new HashSet<Type> {typeof (UANodeBrowseNode)};
            }
            // Node
            if (NeedBrowseElementType(rootDepth, UAElementType.Node))
            {
                IBrowseable nodesBrowseable =
                    new UANodeBrowseable(EasyUAClient, BranchPredicate, LeafPredicate);
                // ReSharper disable once InvertIf
                if (NeedBrowseElementType(rootDepth, UAElementType.Attribute))
                {
                    // Wrapped only when the attribute level is also browsed, passing the node
                    // browse-node type, so variable leaves of this level can be given the
                    // attribute children associated above.
                    nodesBrowseable = new LeavesToBranchesBrowseable
                        (
                        nodesBrowseable,
                            new List<Type> {typeof (UANodeBrowseNode)},
                            true
                        );
                }
                // Registered for endpoint nodes, which gives the top-level nodes, and for node
                // nodes, which lets the same browseable recurse into subnodes.
                result.AddAssociation(typeof (UAEndpointBrowseNode), nodesBrowseable);
                result.AddAssociation(typeof (UANodeBrowseNode), nodesBrowseable);
                namedTypeSet = new HashSet<Type> {typeof (UAEndpointBrowseNode), typeof (UANodeBrowseNode)};
            }
            // Endpoint
            if (NeedBrowseElementType(rootDepth, UAElementType.Endpoint))
            {
                IBrowseable endpointsBrowseable = new UAEndpointBrowseable(EasyUAClient);
                // ReSharper disable once InvertIf
                if (NeedBrowseElementType(rootDepth, UAElementType.Node))
                {
                    // Wrapped only when nodes are browsed, so endpoint leaves can carry the node
                    // children associated under UAEndpointBrowseNode.
                    endpointsBrowseable = new LeavesToBranchesBrowseable
                    (
                        endpointsBrowseable,
                        new List<Type> {typeof (UAEndpointBrowseNode)},
                        true
                    );
                }
                result.AddAssociation(typeof (HostBrowseNode), endpointsBrowseable);
                namedTypeSet = new HashSet<Type> {typeof (HostBrowseNode)};
            }
            // Host
            if (NeedBrowseElementType(rootDepth, UAElementType.Host))
            {
                // AnyHost is read here, at build time; changing it later has no effect on this
                // browseable.
                IBrowseable hostBrowseable = new UAHostBrowseable(AnyHost);
                // ReSharper disable once InvertIf
                if (NeedBrowseElementType(rootDepth, UAElementType.Endpoint))
                {
                    hostBrowseable = new LeavesToBranchesBrowseable
                    (
                        hostBrowseable,
                        new List<Type> {typeof (HostBrowseNode)},
                        true
                    );
                }
                result.AddAssociation(typeof (RootBrowseNode), hostBrowseable);
                result.AddAssociation(typeof (NetworkDomainBrowseNode), hostBrowseable);
                namedTypeSet = new HashSet<Type> {typeof (RootBrowseNode), typeof (NetworkDomainBrowseNode)};
            }
            return new RootBrowseable(result, namedTypeSet);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [NotNull]
        public INodePresentation CreateNodePresentation(int rootDepth)
        {
            // The root presentation is always added. Other levels use >= where browsing uses >, so
            // the level at rootDepth is shown but not expanded. Example: rootDepth 3 with
            // SelectElementType Attribute presents the endpoint level, but CreateBrowseable skips
            // it.
            var result = new CompositeNodePresentation();
            result.Add(new RootNodePresentation
            (
                Resource.network_transmit_receive,
                Resource.HostsNodeName
            ));
            if (NeedPresentElementType(rootDepth, UAElementType.Host))
            {
                result.Add(new UAHostNodePresentation());
                result.Add(new NetworkDomainNodePresentation());
            }
            if (NeedPresentElementType(rootDepth, UAElementType.Endpoint))
            {
                result.Add(new UAEndpointNodePresentation());
            }
            if (NeedPresentElementType(rootDepth, UAElementType.Node))
            {
                result.Add(new UANodeNodePresentation());
            }
            if (NeedPresentElementType(rootDepth, UAElementType.Attribute))
            {
                result.Add(new UAAttributeNodePresentation());
            }
            return new TypeEnhancedNodePresentation(result);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool GetFiltering()
        {
            return false;
        }

        public bool IsBrowseable(UAElementType elementType)
        {
            // Walks up from SelectElementType. Example: for Node it checks Node, Endpoint and
            // Host, then stops at None, so Host is true and Attribute is false. For None the loop
            // never runs and nothing is browseable.
            for (var type = SelectElementType; type != UAElementType.None; type = GetParentElementType(type))
            {
                if (elementType == type)
                {
                    return true;
                }
            }
            return false;
        }

        private bool NeedBrowseElementType(int rootDepth, UAElementType elementType)
        {
            // A level is browsed only when it lies strictly below the root and on the path to the
            // selected type.
            return (GetDepth(elementType) > rootDepth) && IsBrowseable(elementType);
        }

        private bool NeedPresentElementType(int rootDepth, UAElementType elementType)
        {
            // Same test as for browsing, but it also includes the root's own level.
            return (GetDepth(elementType) >= rootDepth) && IsBrowseable(elementType);
        }
    }
}
