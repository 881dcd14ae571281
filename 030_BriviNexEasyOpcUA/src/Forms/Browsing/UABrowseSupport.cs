/*
 * Adapts the OPC UA browse dialog to a tree of hosts, endpoints, address-space nodes and
 * attributes, where Mode decides which element type is selected and which one anchors the tree.
 * Depth numbers from GetDepth, None 1 through Attribute 5, drive the rest: RootDepth and
 * IsBrowseable decide which levels CreateBrowseable chains into a composite browseable and which
 * presenters CreateNodePresentation registers. MakeNodePath turns descriptors from InputsOutputs
 * into root-first lists of browse nodes for the initial selection. RetrieveNode goes the other
 * way, folding a chosen path back into a descriptor and element pair. The Simulated flag, read
 * whenever a browseable is created, swaps the real clients for sample ones, and only the
 * EasyUAClient created in the constructor is disposed here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Provides necessary support to perform browsing of OPC-UA endpoints.
    /// </summary>
    /// <seealso cref="UABrowseSupport"/>
    /// <seealso cref="UABrowseMode"/>
    /// <seealso cref="UABrowseInputs"/>
    /// <seealso cref="UABrowseOutputs"/>
    /// <seealso cref="BriviNex.EasyOpc.UA.UAAddress"/>
    /// <seealso cref="BriviNex.EasyOpc.UA.Browsing.UANodeBrowseNode"/>
    [ComVisible(false)]
    public class UABrowseSupport : IBrowseSupport, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Set by the first Dispose(bool) call so that later calls skip disposing the client again.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created by the constructor and owned by this object; Dispose(bool) releases it.
        /// CreateBrowseable uses it for endpoint and node browsing when Simulated is false.
        /// </summary>
        [NotNull]
        private readonly EasyUAClient _easyUAClient;

        /// <summary>
        /// Taken from a shared instance rather than created here, so this class never disposes it;
        /// it supplies hosts when Simulated is false.
        /// </summary>
        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient;

        /// <summary>
        /// Shared sample client that CreateBrowseable uses in place of _easyUAClient when Simulated
        /// is true; it is not disposed here.
        /// </summary>
        [NotNull]
        private readonly SimulatedEasyUAClient _simulatedEasyUAClient;

        /// <summary>
        /// Shared sample that CreateBrowseable uses in place of _networkManagementClient when
        /// Simulated is true.
        /// </summary>
        [NotNull]
        private readonly SimulatedNetworkManagementClient _simulatedNetworkManagementClient;

        #endregion

        #region Construction and Destruction

        /// <summary>
        ///    A standard constructor.
        /// </summary>
        /// <param name="mode">Browse mode.</param>
        /// <param name="inputs">Input parameters.</param>
        /// <param name="inputsOutputs">Input/output parameters.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseSupport([NotNull] UABrowseMode mode, [NotNull] UABrowseInputs inputs, [NotNull] UABrowseInputsOutputs inputsOutputs)
        {
            // All three arguments are checked before anything is created, so a null argument
            // throws ArgumentNullException without leaving behind an EasyUAClient that would need
            // disposing.
            if (mode == null)
                throw new ArgumentNullException("mode");
            if (inputs == null)
                throw new ArgumentNullException("inputs");
            if (inputsOutputs == null)
                throw new ArgumentNullException("inputsOutputs");
            // EasyUAClient
            _easyUAClient = new EasyUAClient();

            // Default instances
            _networkManagementClient = NetworkManagementClient.SharedInstance;
            // The simulated instances are fetched up front, so flipping Simulated later only
            // changes which pair CreateBrowseable picks, with nothing constructed at that point.
            _simulatedEasyUAClient = SimulatedEasyUAClient.Sample;
            _simulatedNetworkManagementClient = SimulatedNetworkManagementClient.Sample;

            // These references cannot be replaced after construction because the setters are
            // private. Their contents are read on each call rather than cached, so every depth,
            // path and option is computed from the current Mode and InputsOutputs values.
            Mode = mode;
            Inputs = inputs;
            InputsOutputs = inputsOutputs;
        }

        #endregion
        #region Destructor

        /// <summary>
        /// A destructor.
        /// </summary>
        ~UABrowseSupport()
        {
            // The finalizer passes false. Dispose(bool) does not branch on that flag and disposes
            // the client either way, guarded only by _disposed.
            Dispose(false);
        }

        #endregion
        #region Public Static Methods

        /// <summary>
        /// Determines whether a branch is browseable according to the OPC-UA specification.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.DefaultBranchPredicate.html">Online documentation</a>
        public static bool DefaultBranchPredicate([NotNull] UANodeElement nodeElement)
        {
            if (nodeElement == null) throw new ArgumentNullException("nodeElement");
            {
                // Any node that is not a property counts as a branch, so objects and non-property
                // variables can be expanded to reach their child nodes.
                return !nodeElement.IsProperty();
            }
        }

        /// <summary>
        /// Determines whether a leaf is selectable according to the OPC-UA specification.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.DefaultLeafPredicate.html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static bool DefaultLeafPredicate([NotNull] UANodeElement nodeElement)
        {
            if (nodeElement == null) throw new ArgumentNullException("nodeElement");
            {
                // Only Variable nodes are leaves. A Variable that is not a property also passes
                // DefaultBranchPredicate, so it is both a selectable leaf and an expandable
                // branch.
                return nodeElement.NodeClass == UANodeClass.Variable;
            }
        }

        /// <summary>
        /// Gets depth of an element type in a browse tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.GetDepth(BriviNex.EasyOpc.UA.Forms.Browsing.UAElementType).html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public static int GetDepth(UAElementType elementType)
        {
            // Depths follow the tree order from top to bottom, so a comparison such as depth >
            // rootDepth means "below that level". For example, Node maps to 4, one level below
            // Endpoint at 3. Values outside the five listed cases throw ArgumentException.
            switch (elementType)
            {
                case UAElementType.None:
                    return 1;

                case UAElementType.Host:
                    return 2;

                case UAElementType.Endpoint:
                    return 3;

                case UAElementType.Node:
                    return 4;

                case UAElementType.Attribute:
                    return 5;

                default:
                    throw new ArgumentException("Invalid OPC-UA element type when determining the depth.");
            }
        }

        /// <summary>
        /// Gets parent element type of an element type in a browse tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.GetParentElementType(BriviNex.EasyOpc.UA.Forms.Browsing.UAElementType).html">Online documentation</a>
        public static UAElementType GetParentElementType(UAElementType elementType)
        {
            // None has no parent and is rejected here. Host is not listed in the switch, so it
            // falls through to the final return and yields None, which ends the upward walks in
            // IsBrowseable and MakeNodePath.
            if (elementType == UAElementType.None)
                throw new ArgumentException("Precondition failed: elementType != UAElementType.None");

            switch (elementType)
            {
                case UAElementType.Endpoint:
                    return UAElementType.Host;

                case UAElementType.Node:
                    return UAElementType.Endpoint;

                case UAElementType.Attribute:
                    return UAElementType.Node;
            }
            return UAElementType.None;
        }

        /// <summary>
        /// Returns description of an OPC-UA element type.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.GetTitle(BriviNex.EasyOpc.UA.Forms.Browsing.UAElementType).html">Online documentation</a>
        [JetBrains.Annotations.LocalizationRequiredAttribute(true)]
        [NotNull]
        public static string GetTitle(UAElementType elementType)
        {
            // The title format resource receives the display name of the selected element type,
            // resolved by GetDisplayName from the enum member's attribute.
            return String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.UABrowseDialog_TitleFormat, GetDisplayName(elementType));
        }

        /// <summary>
        /// Looks up, by reflection, the enum field whose name matches the value and reads its
        /// DisplayNameAttribute, so the names come from attributes on the enum members. A missing
        /// attribute or a null name falls back to a format resource applied to the enum value
        /// itself.
        /// </summary>
        [JetBrains.Annotations.LocalizationRequiredAttribute(true)]
        [NotNull]
        private static string GetDisplayName(UAElementType elementType)
        {
            FieldInfo fieldInfo = typeof(UAElementType).GetField(elementType.ToString());
            DisplayNameAttribute displayNameAttribute = fieldInfo.SelectSingleCustomAttribute<DisplayNameAttribute>(false);
            if (displayNameAttribute == null || displayNameAttribute.DisplayName == null)
                return String.Format(System.Globalization.CultureInfo.CurrentCulture,
                Resource1.UABrowseDialog_ElementTypeFallbackDisplayNameFormat, elementType);
            return displayNameAttribute.DisplayName;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Determines whether it is possible to set filters in the browse dialog.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Filtering.html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool Filtering
        {
            get
            {
                // Always false, so CreateControlOptions hides both the branches filter and the
                // leaves filter.
                const bool returnValue = false;
                return returnValue;
            }
        }

        /// <summary>
        /// Input parameters.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Inputs.html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [NotNull]
        public UABrowseInputs Inputs { get; private set; }

        /// <summary>
        /// Input/output parameters.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.InputsOutputs.html">Online documentation</a>
        [NotNull]
        public UABrowseInputsOutputs InputsOutputs { get; private set; }

        /// <summary>
        /// Browse mode.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Mode.html">Online documentation</a>
        [NotNull]
        public UABrowseMode Mode { get; private set; }

        /// <summary>
        /// Determines whether simulated clients are used instead of the real ones.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Simulated.html">Online documentation</a>
        public bool Simulated { get; set; }

        /// <summary>
        /// Determines whether the element type is browseable.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.IsBrowseable(BriviNex.EasyOpc.UA.Forms.Browsing.UAElementType).html">Online documentation</a>
        public bool IsBrowseable(UAElementType elementType)
        {
            // Walks upward from the selected element type through GetParentElementType and stops
            // at None, so the browseable types are the selected one and each of its ancestors.
            // Example: with Node selected the loop checks Node, Endpoint and Host, so Attribute
            // returns false. None itself is never matched, and if None is selected the loop body
            // never runs.
            for (UAElementType browseElementType = Mode.SelectElementType;
                browseElementType != UAElementType.None;
                browseElementType = GetParentElementType(browseElementType))
            {
                if (elementType == browseElementType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Retrieves node discriptor and element from a node path.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.RetrieveNode(IEnumerable(Of System.Object),BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseNodeDescriptor@,BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseNodeElement@).html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        public void RetrieveNode([NotNull] IEnumerable<object> nodePath,
            [NotNull] out UABrowseNodeDescriptor browseNodeDescriptor, [NotNull] out UABrowseNodeElement browseNodeElement)
        {
            if (nodePath == null) throw new ArgumentNullException("nodePath");
            {
                // New objects are created even for an empty path, so callers always receive
                // non-null outputs that hold default values.
                browseNodeDescriptor = new UABrowseNodeDescriptor();
                browseNodeElement = new UABrowseNodeElement();
                // The four type tests are independent, and later path elements overwrite what
                // earlier ones set. An endpoint node replaces the whole EndpointDescriptor, so the
                // Host written by a preceding host node survives only if no endpoint node follows
                // it.
                foreach (object pathElement in nodePath)
                {
                    {
                        HostBrowseNode hostBrowseNode = pathElement as HostBrowseNode;
                        if (hostBrowseNode != null)
                        {
                            browseNodeElement.HostElement = hostBrowseNode.HostElement;
                            browseNodeDescriptor.EndpointDescriptor.Host = hostBrowseNode.HostName;
                        }
                    }
                    {
                        UAEndpointBrowseNode endpointBrowseNode = pathElement as UAEndpointBrowseNode;
                        if (endpointBrowseNode != null)
                        {
                            browseNodeElement.ApplicationElement = endpointBrowseNode.ApplicationElement;
                            browseNodeDescriptor.EndpointDescriptor = endpointBrowseNode.EndpointDescriptor;
                        }
                    }
                    {
                        UANodeBrowseNode nodeBrowseNode = pathElement as UANodeBrowseNode;
                        if (nodeBrowseNode != null)
                        {
                            browseNodeElement.NodeElement = nodeBrowseNode.NodeElement;
                            browseNodeDescriptor.NodeDescriptor = nodeBrowseNode.NodeDescriptor;
                        }
                    }
                    {
                        // Attribute nodes carry only an enum value, so they set AttributeId and
                        // leave browseNodeElement untouched.
                        EnumMemberBrowseNode<UAAttributeId> attributeBrowseNode = pathElement as EnumMemberBrowseNode<UAAttributeId>;
                        if (attributeBrowseNode != null)
                        {
                            browseNodeDescriptor.AttributeId = attributeBrowseNode.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves node discriptors and elements from selected node paths.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.RetrieveNodes.html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RetrieveNodes([NotNull] IEnumerable<IEnumerable<object>> selectedNodePaths,
            [NotNull] ICollection<UABrowseNodeDescriptor> browseNodeDescriptors, [NotNull] ICollection<UABrowseNodeElement> browseNodeElements)
        {
            if (selectedNodePaths == null) throw new ArgumentNullException("selectedNodePaths");
            if (browseNodeDescriptors == null) throw new ArgumentNullException("browseNodeDescriptors");
            if (browseNodeElements == null) throw new ArgumentNullException("browseNodeElements");
            {
                // Both collections are cleared and then filled in step, so the descriptor and the
                // element at the same position come from the same selected path.
                browseNodeDescriptors.Clear();
                browseNodeElements.Clear();
                foreach (IEnumerable<object> selectedNodePath in selectedNodePaths)
                {
                    // Each path is folded on its own by RetrieveNode, so the pair added here
                    // depends only on that path.
                    RetrieveNode(selectedNodePath, out UABrowseNodeDescriptor resultDescriptor, out UABrowseNodeElement resultElement);
                    browseNodeDescriptors.Add(resultDescriptor);
                    browseNodeElements.Add(resultElement);
                }
            }
        }

        /// <summary>
        /// Node path to select when initializing the dialog.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.CurrentPath.html">Online documentation</a>
        public IEnumerable<object> CurrentPath
        {
            get
            {
                // Rebuilt on every read, so it reflects the current
                // InputsOutputs.CurrentNodeDescriptor and is rooted at RootDepth like the
                // browseable.
                return MakeNodePath(InputsOutputs.CurrentNodeDescriptor);
            }
        }

        /// <summary>
        /// Expand level of the initial displayed tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.MinimumLevel.html">Online documentation</a>
        public int MinimumLevel
        {
            get
            {
                // Example: anchor Endpoint (depth 3) and select Node (depth 4) give
                // SafeAnchorDepth 3 and RootDepth 2, so the result is 2. With the anchor at None
                // both depths are 1 and the result is 1.
                int returnValue = SafeAnchorDepth - RootDepth + 1;  // AnchorDepth down to SelectDepth
                return returnValue;
            }
        }

        /// <summary>
        /// Determines whether we want to allow multiple selection of resources in the browse dialog.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.MultiSelect.html">Online documentation</a>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool MultiSelect
        {
            get
            {
                // The same Mode flag decides whether SelectedNodePaths returns anything and
                // whether CreateControlOptions shows the selected nodes list.
                return Mode.MultiSelect;
            }
        }

        /// <summary>
        /// Node paths to select when initializing the dialog.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.SelectedNodePaths.html">Online documentation</a>
        public IEnumerable<IEnumerable<object>> SelectedNodePaths
        {
            get
            {
                // Single selection relies on CurrentPath, so no paths are preselected here.
                // MakeNodePaths is lazy, so the paths are rebuilt each time the result is
                // enumerated.
                if (MultiSelect)
                    return MakeNodePaths(InputsOutputs.SelectionDescriptors);
                return Enumerable.Empty<IEnumerable<object>>();
            }
        }

        /// <summary>
        /// Place where to show the terminal nodes in the browse tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.TerminalNodePlace.html">Online documentation</a>
        public BrowseTerminalNodePlace TerminalNodePlace
        {
            get
            {
                // Terminal nodes always go into the list view, which matches ShowListWithLeaves
                // being set in CreateControlOptions.
                const BrowseTerminalNodePlace returnValue = BrowseTerminalNodePlace.List;
                return returnValue;
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a browseable object enumerating nodes of the tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.CreateBrowseable.html">Online documentation</a>
        [NotNull]
        public IBrowseable CreateBrowseable()
        {
            // RootDepth picks the top of the tree. With the anchor at None the browseable starts
            // from the root node and lists hosts below it; otherwise its top nodes are host nodes.
            return CreateBrowseable(RootDepth);
        }

        /// <summary>
        /// Creates a presentation object visualizing the dialog.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.CreateBrowsePresentation.html">Online documentation</a>
        [NotNull]
        public IBrowsePresentation CreateBrowsePresentation()
        {
            // The dialog title is named after the element type being selected, not after the
            // anchor.
            return new UABrowsePresentation(GetTitle(Mode.SelectElementType));
        }

        /// <summary>
        /// Creates options for configuring control for browsing the tree nodes.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.CreateControlOptions.html">Online documentation</a>
        [NotNull]
        public BrowseNodesControlOptions CreateControlOptions()
        {
            // Mode decides the branch list and the add and delete buttons, and through MultiSelect
            // it decides the selected nodes list. Filtering is always false, so both filter panes
            // stay hidden. The remaining values are fixed layout settings.
            BrowseNodesControlOptions returnValue = new BrowseNodesControlOptions();
            returnValue.ShowListWithLeaves = true;
            returnValue.ShowListWithBranches = Mode.ShowListBranches;
            returnValue.ShowTreeWithBranches = true;
            returnValue.ShowSelectedNodesList = MultiSelect;
            returnValue.ShowBranchesFilter = Filtering;
            returnValue.ShowLeavesFilter = Filtering;
            returnValue.ShowImagesInNodesList = true;
            returnValue.ShowImagesInNodesTree = true;
            returnValue.ShowImagesInSelectedNodesList = true;
            returnValue.SelectedListBoxOnRight = false;
            returnValue.ShowNodeInformationBox = true;
            // ManualNodes switches adding leaves, adding branches and the delete button on or off
            // together.
            returnValue.ShowAddNewLeaves = Mode.ManualNodes;
            returnValue.ShowAddNewBranches = Mode.ManualNodes;
            returnValue.ShowDeleteButton = Mode.ManualNodes;
            returnValue.ShowStatusInformation = true;
            returnValue.ShowNodePathInToolTip = true;
            returnValue.ToolBarLocation = BrowseNodesToolBarLocation.Top;
            returnValue.BranchesFilterLocation = BrowseNodesFilterLocation.Bottom;
            returnValue.LeavesFilterLocation = BrowseNodesFilterLocation.Bottom;
            returnValue.ListAllowAllViews = true;
            returnValue.SelectedListAllowAllViews = true;
            returnValue.SelectedHeaderStyle = ColumnHeaderStyle.None;
            returnValue.ExpandFirstLevelAfterShowForm = false;
            returnValue.UpdateNodeInformationFromNodesTree = true;
            returnValue.UpdateNodeInformationFromNodesList = true;
            returnValue.UpdateNodeInformationFromSelectedList = true;
            returnValue.BranchesFilterGridHeight = 66;
            returnValue.LeavesFilterGridHeight = 66;
            returnValue.TreeBoxWidth = -50;
            returnValue.ListBoxWidth = -50;
            returnValue.TreeBoxMinimumWidth = 70;
            returnValue.ListBoxMinimumWidth = 50;
            returnValue.SelectedListBoxMinimumHeight = 96;
            returnValue.NodeInformationBoxHeight = 107;
            return returnValue;
        }

        /// <summary>
        /// Creates a presentation object visualizing nodes of the tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.CreateNodePresentation.html">Online documentation</a>
        [NotNull]
        public INodePresentation CreateNodePresentation()
        {
            // Uses the same RootDepth as CreateBrowseable, so each node type the browseable
            // produces has a matching presenter.
            return CreateNodePresentation(RootDepth);
        }

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Dispose.html">Online documentation</a>
        public void Dispose()
        {
            // Finalization is suppressed after disposing because the client has already been
            // released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Function selecting nodes that can be selected.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.SelectableFilter(System.Object).html">Online documentation</a>
        public bool SelectableFilter(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
            {
                // A non-null node of a type that AllowSelect does not recognize is reported as not
                // selectable.
                return AllowSelect(node);
            }
        }

        #endregion
        #region Protected Properties

        /// <summary>
        /// Anchor depth of the browse tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.AnchorDepth.html">Online documentation</a>
        protected int AnchorDepth
        {
            get
            {
                // The anchor type comes from Mode; for example, an Endpoint anchor yields 3.
                return GetDepth(Mode.AnchorElementType);
            }
        }

        /// <summary>
        /// Depth of the first element type where any browse node is present.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.RootDepth.html">Online documentation</a>
        protected int RootDepth
        {
            get
            {
                // Only an anchor at None (depth 1) makes the root the top of the tree. Any other
                // anchor sets the top to depth 2, the host level, so Endpoint and Node anchors
                // both give 2.
                return AnchorDepth == 1 ? 1 : 2;
            }
        }

        /// <summary>
        /// Anchor depth of the browse tree, taking into account possible extra empty element types.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.SafeAnchorDepth.html">Online documentation</a>
        protected int SafeAnchorDepth
        {
            get
            {
                // Clamps the anchor to the select depth, so an anchor deeper than the selected
                // type does not push MinimumLevel past the selectable level. For example, anchor
                // Attribute (5) with select Node (4) gives 4.
                return Math.Min(AnchorDepth, SelectDepth);
            }
        }

        /// <summary>
        /// Select nodes depth of the browse tree.
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.SelectDepth.html">Online documentation</a>
        protected int SelectDepth
        {
            get
            {
                // SelectElementType also sets where MakeNodePath starts and which types
                // IsBrowseable accepts.
                return GetDepth(Mode.SelectElementType);
            }
        }

        /// <summary>
        /// Determines whether to show any host (also those from browse history).
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.ShowAnyHost.html">Online documentation</a>
        public bool ShowAnyHost
        {
            get
            {
                // Tied to ManualNodes, the same switch that enables adding and deleting nodes in
                // CreateControlOptions; CreateBrowseable passes it to UAHostBrowseable.
                return Mode.ManualNodes;
            }
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <a href="BriviNex.EasyOpcUAForms~BriviNex.EasyOpc.UA.Forms.Browsing.UABrowseSupport.Dispose(System.Boolean).html">Online documentation</a>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, because the client is disposed only
            // on the first call.
            if (!_disposed)
            {
                _easyUAClient.Dispose();
                _disposed = true;
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Maps each browse node type to its element type and asks Mode.IsSelectable. A node browse
        /// node must also have a node class contained in Mode.SelectableNodeClasses. Any other
        /// object, such as a root or network domain node, is not selectable.
        /// </summary>
        private bool AllowSelect([NotNull] object node)
        {
            if (node is HostBrowseNode)
                return Mode.IsSelectable(UAElementType.Host);

            if (node is UAEndpointBrowseNode)
                return Mode.IsSelectable(UAElementType.Endpoint);

            // OPC-UA browse node?
            {
                UANodeBrowseNode uaNodeBrowseNode = node as UANodeBrowseNode;
                if (uaNodeBrowseNode != null)
                {
                    if (!Mode.IsSelectable(UAElementType.Node))
                        return false;

                    UANodeElement nodeElement = uaNodeBrowseNode.NodeElement;
                    // Missing element?
                    if (nodeElement == null)
                        return false;  // Cannot tell, possibly transient state
                    UANodeClass nodeClass = nodeElement.NodeClass;
                    // The flag test means a node passes only if its class is included in the
                    // Mode's set of selectable node classes.
                    return (Mode.SelectableNodeClasses.HasFlag(nodeClass));
                }
            }
            if (node is EnumMemberBrowseNode<UAAttributeId>)
                return Mode.IsSelectable(UAElementType.Attribute);
            return false;
        }

        /// <summary>
        /// Builds the tree from the deepest level upward. Each needed level maps its parent browse
        /// node types to a child browseable, and topTypes is replaced each time, so it ends with
        /// the parent types of the highest level added. Example: rootDepth 2 with Node selected
        /// adds nodes and endpoints but not hosts, since depth 2 is not below 2, leaving
        /// HostBrowseNode as the top type.
        /// </summary>
        [NotNull]
        private IBrowseable CreateBrowseable(int rootDepth)
        {
            CompositeBrowseable compositeBrowseable = new CompositeBrowseable();
            HashSet<Type> topTypes = new HashSet<Type>();

            // Simulated is read once here, so a browseable keeps the clients chosen when it was
            // created.
            INetworkManagementClient networkManagementClient = (Simulated ?
                _simulatedNetworkManagementClient : _networkManagementClient);
            IEasyUAClient easyUAClient = (Simulated ?
                _simulatedEasyUAClient : _easyUAClient);

            // Attributes
            if (NeedBrowseElementType(rootDepth, UAElementType.Attribute))
            {
                // Attribute IDs come from the UAAttributeId enum members and hang under node
                // browse nodes. If this is the highest level added, topTypes stays as just the
                // node type.
                IBrowseable attributesBrowseable = new EnumMemberBrowseable<UAAttributeId>();
                compositeBrowseable.AddAssociation(typeof(UANodeBrowseNode), attributesBrowseable);
                topTypes = new HashSet<Type> { typeof(UANodeBrowseNode) };
            }

            // Nodes
            if (NeedBrowseElementType(rootDepth, UAElementType.Node))
            {
                IBrowseable nodesBrowseable = new UANodeBrowseable(easyUAClient,
                    new Predicate<UANodeElement>(DefaultBranchPredicate), new Predicate<UANodeElement>(DefaultLeafPredicate));
                // When attributes are needed, node leaves are turned into branches so that
                // variable nodes can be expanded to show their attributes.
                if (NeedBrowseElementType(rootDepth, UAElementType.Attribute))
                    nodesBrowseable = nodesBrowseable.LeavesToBranches(new[] { typeof(UANodeBrowseNode) });  // Because paths to attributes are not supported
                compositeBrowseable.AddAssociation(typeof(UAEndpointBrowseNode), nodesBrowseable);
                // Associating both endpoint and node browse nodes with the same browseable lets
                // node browsing continue recursively below each node.
                compositeBrowseable.AddAssociation(typeof(UANodeBrowseNode), nodesBrowseable);
                topTypes = new HashSet<Type> { typeof(UAEndpointBrowseNode), typeof(UANodeBrowseNode) };
            }

            // Endpoints
            if (NeedBrowseElementType(rootDepth, UAElementType.Endpoint))
            {
                // Endpoints are discovered through the chosen client and appear under host nodes.
                IBrowseable endpointsBrowseable = new UAEndpointBrowseable(easyUAClient);
                if (NeedBrowseElementType(rootDepth, UAElementType.Node))
                    endpointsBrowseable = endpointsBrowseable.LeavesToBranches(new[] { typeof(UAEndpointBrowseNode) });  // Because paths to nodes are not supported
                compositeBrowseable.AddAssociation(typeof(HostBrowseNode), endpointsBrowseable);
                topTypes = new HashSet<Type> { typeof(HostBrowseNode) };
            }

            // Hosts
            if (NeedBrowseElementType(rootDepth, UAElementType.Host))
            {
                // ShowAnyHost passes the ManualNodes setting on to host discovery.
                IBrowseable hostsBrowseable = new UAHostBrowseable(networkManagementClient, ShowAnyHost);
                if (NeedBrowseElementType(rootDepth, UAElementType.Endpoint))
                    hostsBrowseable = hostsBrowseable.LeavesToBranches(new[] { typeof(HostBrowseNode) });  // Because paths to endpoints are not supported
                // Hosts hang under both the root and the network domain nodes, so a domain group
                // can be expanded to its hosts.
                compositeBrowseable.AddAssociation(typeof(RootBrowseNode), hostsBrowseable);
                compositeBrowseable.AddAssociation(typeof(NetworkDomainBrowseNode), hostsBrowseable);
                topTypes = new HashSet<Type> { typeof(RootBrowseNode), typeof(NetworkDomainBrowseNode) };
            }

            // Type-match browseable
            {
                // If no level is needed, topTypes is still the empty set created at the start.
                return new TypeMatchBrowseable(compositeBrowseable, topTypes);
            }
        }

        /// <summary>
        /// Uses &gt;= where CreateBrowseable uses &gt;, so the level at rootDepth gets a presenter
        /// even though no browseable creates it. With rootDepth 2 the host and network domain
        /// presenters are still registered because host nodes form the top of the tree. The root
        /// presenter is added in every case.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [NotNull]
        private INodePresentation CreateNodePresentation(int rootDepth)
        {
            CompositeNodePresentation compositeNodePresentation = new CompositeNodePresentation();
            compositeNodePresentation.Add(new RootNodePresentation(Resource1.network_transmit_receive, Resource1.HostsNodeName));
            if (NeedPresentElementType(rootDepth, UAElementType.Host))
            {
                compositeNodePresentation.Add(new UAHostNodePresentation());
                compositeNodePresentation.Add(new NetworkDomainNodePresentation());
            }
            if (NeedPresentElementType(rootDepth, UAElementType.Endpoint))
                compositeNodePresentation.Add(new UAEndpointNodePresentation());
            if (NeedPresentElementType(rootDepth, UAElementType.Node))
                compositeNodePresentation.Add(new UANodeNodePresentation());
            if (NeedPresentElementType(rootDepth, UAElementType.Attribute))
                compositeNodePresentation.Add(new UAAttributeNodePresentation());
            // Make it enhanced node presentation
            {
                return new TypeEnhancedNodePresentation(compositeNodePresentation);
            }
        }

        /// <summary>
        /// Starts from RootDepth, the same top that CreateBrowseable uses, so the path begins with
        /// a node type the browseable treats as a top node.
        /// </summary>
        [NotNull]
        private IEnumerable<object> MakeNodePath([NotNull] UABrowseNodeDescriptor browseNodeDescriptor)
        {
            return MakeNodePath(browseNodeDescriptor, RootDepth);
        }

        [NotNull]
        private IEnumerable<object> MakeNodePath([NotNull] UABrowseNodeDescriptor browseNodeDescriptor, int rootDepth)
        {
            // Collects segments from the selected type upward, adding each segment reversed, then
            // reverses the whole list so the result runs root-first with each segment in its own
            // order. Example: select Node, rootDepth 2 and browse path n1, n2, n3 build n3, n2,
            // n1, e, h, which is returned as h, e, n1, n2, n3.
            List<object> nodePath = new List<object>();
            UAElementType elementType = Mode.SelectElementType;
            while (GetDepth(elementType) > rootDepth)
            {
                IEnumerable<object> segment = MakeNodePathSegment(browseNodeDescriptor, elementType);
                // A null segment marks an omitted level, so everything gathered below it is
                // discarded and the path ends at that level's parent. For example, a node
                // descriptor without a browse path below the anchor drops both the node and
                // attribute parts, leaving a path to the endpoint.
                if (segment == null)
                    nodePath.Clear();
                else
                    nodePath.AddRange(segment.Reverse());
                elementType = GetParentElementType(elementType);
            }
            // The loop stops at the first type no deeper than rootDepth, which is also no deeper
            // than the anchor. OmitNodePathSegment therefore lets it through, and the path always
            // begins with a root or host node.
            IEnumerable<object> lastSegment = MakeNodePathSegment(browseNodeDescriptor, elementType);
            nodePath.AddRange(lastSegment.Reverse());
            {
                return nodePath.AsEnumerable().Reverse();
            }
        }

        /// <summary>
        /// Makes paths to the nodes of given elements in a browse tree.
        /// </summary>
        [NotNull]
        private IEnumerable<IEnumerable<object>> MakeNodePaths([NotNull] IEnumerable<UABrowseNodeDescriptor> browseNodeDescriptors)
        {
            // Lazy projection, so each enumeration rebuilds the paths from the descriptors current
            // at that time.
            return browseNodeDescriptors.Select(descriptor =>
            {
                return MakeNodePath(descriptor);
            });
        }

        [CanBeNull]
        private IEnumerable<object> MakeNodePathSegment([NotNull] UABrowseNodeDescriptor browseNodeDescriptor, UAElementType elementType)
        {
            // Omitted levels return null, and MakeNodePath treats that as a cut-off point.
            if (OmitNodePathSegment(browseNodeDescriptor, elementType))
                return null;
            Func<UANodeDescriptor, UANodeBrowseNode> converter = null;
            switch (elementType)
            {
                case UAElementType.None:
                    {
                        IEnumerable<object> returnValue1 = new object[] { new RootBrowseNode() };
                        return returnValue1;
                    }

                case UAElementType.Host:
                    {
                        // A null host name becomes an empty string for the host node.
                        IEnumerable<object> returnValue1 = new object[] { new HostBrowseNode(browseNodeDescriptor.EndpointDescriptor.Host ?? "") };
                        return returnValue1;
                    }

                case UAElementType.Endpoint:
                    {
                        IEnumerable<object> returnValue1 = new object[] { new UAEndpointBrowseNode(browseNodeDescriptor.EndpointDescriptor) };
                        return returnValue1;
                    }

                case UAElementType.Node:
                    {
                        // A browse path yields one node browse node per path step, all sharing the
                        // descriptor's endpoint, so the tree can be expanded step by step to the
                        // target. Without a browse path, a single node is made from the node
                        // descriptor itself.
                        if (browseNodeDescriptor.NodeDescriptor.HasBrowsePath)
                        {
                            IEnumerable<UANodeDescriptor> pathDescriptors = UANodeDescriptor.MakePathDescriptors(browseNodeDescriptor.NodeDescriptor.BrowsePath);
                            if (converter == null)
                                converter = nodeDescriptor => new UANodeBrowseNode(browseNodeDescriptor.EndpointDescriptor, nodeDescriptor);
                            // Select is lazy, and the caller's Reverse enumerates it right away.
                            return pathDescriptors.Select(converter);
                        }
                        IEnumerable<object> returnValue1 = new object[] { new UANodeBrowseNode(
                                        browseNodeDescriptor.EndpointDescriptor,
                                        browseNodeDescriptor.NodeDescriptor)
                                    };
                        return returnValue1;
                    }

                case UAElementType.Attribute:
                    {
                        IEnumerable<object> returnValue1 = new object[] { new EnumMemberBrowseNode<UAAttributeId>(browseNodeDescriptor.AttributeId) };
                        return returnValue1;
                    }
            }
            return null;
        }

        /// <summary>
        /// The level must be strictly below rootDepth and on the chain from the selected type
        /// upward. Levels at or above the top, and levels below the selected type, get no
        /// browseable.
        /// </summary>
        private bool NeedBrowseElementType(int rootDepth, UAElementType elementType)
        {
            return (GetDepth(elementType) > rootDepth) && IsBrowseable(elementType);
        }

        private bool NeedPresentElementType(int rootDepth, UAElementType elementType)
        {
            // Unlike NeedBrowseElementType this includes the level at rootDepth itself, which is
            // the top level of nodes that still need a presenter.
            return (GetDepth(elementType) >= rootDepth) && IsBrowseable(elementType);
        }

        // This test specifically excludes "void" endpoints - since we support the browse mode dropdown,
        // we need to keep the tree synchronous with the dropdown.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        private bool OmitNodePathSegment([NotNull] UABrowseNodeDescriptor browseNodeDescriptor, UAElementType elementType)
        {
            // Only levels deeper than the anchor can be omitted. At or above the anchor a segment
            // is always produced, even from empty descriptor parts.
            bool returnValue = (GetDepth(elementType) > GetDepth(Mode.AnchorElementType));
            if (!returnValue)
                return false;
            switch (elementType)
            {
                case UAElementType.Endpoint:
                    {
                        UAEndpointDescriptor endpointDescriptor = browseNodeDescriptor.EndpointDescriptor;
                        // A null endpoint descriptor, or one whose scheme is "void", counts as
                        // unset and cuts the path before the endpoint.
                        return (endpointDescriptor.IsNull || endpointDescriptor.Scheme == "void");
                    }
                case UAElementType.Node:
                    // Below the anchor a node level is kept only when the descriptor has a browse
                    // path, which MakeNodePathSegment expands into one node per step.
                    return (!browseNodeDescriptor.NodeDescriptor.HasBrowsePath);

                case UAElementType.Attribute:
                    // An attribute ID of None counts as unset, so no attribute segment is
                    // produced.
                    return (browseNodeDescriptor.AttributeId == UAAttributeId.None);
            }
            return false;
        }
        #endregion
    }
}
