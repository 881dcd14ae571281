/*
 * Adapts an OPC browse request, made of a mode, inputs and inputs/outputs, to the generic
 * browse-control contract. It decides which element types the tree holds by walking the parent
 * chain from the select element type, and it derives the tree root from the anchor element type.
 * It then builds a composite browseable and a composite presentation that chain computers, servers
 * and DA or AE nodes. Node paths are built from descriptors for CurrentPath and SelectedNodePaths,
 * and paths returned by the control are flattened back into descriptors and elements by
 * RetrieveNode and RetrieveNodes. Real and simulated clients are held side by side, and Simulated
 * chooses between them when CreateBrowseable runs.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
    #region Using directives

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Reflection.Extensions;
    using BriviNex.BaseLib.Browsing;
    using BriviNex.BaseLib.Browsing.Extensions;
    using BriviNex.BaseLib.Forms.Browsing;
    using BriviNex.BaseLib.Network;
    using BriviNex.EasyOpc.AlarmsAndEvents;
    using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
    using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
    using BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing;
    using BriviNex.EasyOpc.Browsing;
    using BriviNex.EasyOpc.DataAccess;
    using BriviNex.EasyOpc.DataAccess.AddressSpace;
    using BriviNex.EasyOpc.DataAccess.Browsing;
    using BriviNex.EasyOpc.DataAccess.Forms.Browsing;
    using BriviNex.EasyOpc.Properties;

    #endregion

    /// <summary>
    /// Provides support for OPC browsing in Windows Forms.
    /// </summary>
    /// <remarks>
    /// Fit for using ad-hoc or in a derived class.
    /// </remarks>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class OpcBrowseSupport : IBrowseSupport, IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the object.
        /// </summary>
        /// <param name="mode">OPC Browse mode.</param>
        /// <param name="inputs">OPC Browse inputs.</param>
        /// <param name="inputsOutputs">OPC Browse inputs/outputs.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OpcBrowseSupport([NotNull] OpcBrowseMode mode, [NotNull] OpcBrowseInputs inputs,
            [NotNull] OpcBrowseInputsOutputs inputsOutputs)
        {
            // All three arguments are required, because every later member reads Mode, Inputs or
            // InputsOutputs without checking for null.
            if (mode == null)
                throw new ArgumentNullException(nameof(mode));
            if (inputs == null)
                throw new ArgumentNullException(nameof(inputs));
            if (inputsOutputs == null)
                throw new ArgumentNullException(nameof(inputsOutputs));
            
            // Each instance creates its own AE and DA clients, and these two are the only members
            // that Dispose(bool) releases. The network management client and the three simulated
            // clients come from shared instances and are never disposed here.
            _easyAEClient = new EasyAEClient();
            _easyDAClient = new EasyDAClient();
            _networkManagementClient = NetworkManagementClient.SharedInstance;
            _simulatedEasyAEClient = SimulatedEasyAEClient.Sample;
            _simulatedEasyDAClient = SimulatedEasyDAClient.Sample;
            _simulatedNetworkManagementClient = SimulatedNetworkManagementClient.Sample;
            Mode = mode;
            Inputs = inputs;
            InputsOutputs = inputsOutputs;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~OpcBrowseSupport()
        {
            // Dispose(bool) does not look at its flag, so finalization also disposes the two
            // clients when Dispose was never called.
            Dispose(false);
        }

        #region Derivatives

        /// <summary>
        /// Provides GetDepth class function for the <see cref="OpcElementType"/> enumeration.
        /// </summary>
        /// <param name="elementType">Element type.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public static int GetDepth(OpcElementType elementType)
        {
            // Depth is the level of an element type in the browse hierarchy: None (the root) is 1,
            // Computer 2, Server 3, DA nodes and AE categories or nodes 4, AE attributes and
            // conditions 5, and AE subconditions 6. RootDepth, SafeAnchorDepth,
            // NeedBrowseElementType, NeedPresentElementType, OmitNodePathSegment and MakeNodePath
            // all compare these numbers.
            switch (elementType)
            {
                case OpcElementType.None: return 1;
                case OpcElementType.Computer: return 2;
                case OpcElementType.Server: return 3;
                case OpcElementType.DANode: return 4;
                // DA properties and access paths return int.MaxValue, so they compare deeper than
                // every other type and than any root or anchor depth. For example, a DAProperty
                // select mode gives SelectDepth int.MaxValue, and SafeAnchorDepth then simply
                // takes the anchor depth.
                case OpcElementType.DAProperty:
                case OpcElementType.DAAccessPath:
                    return int.MaxValue;
                case OpcElementType.AECategory:
                case OpcElementType.AENode:
                    return 4;
                case OpcElementType.AEAttribute:
                case OpcElementType.AECategoryCondition:
                case OpcElementType.AESourceCondition:
                    return 5;
                case OpcElementType.AECategorySubcondition:
                case OpcElementType.AESourceSubcondition:
                    return 6;
                // Any enum value not listed here throws, and this includes values that
                // GetParentElementType still maps to None.
                default:
                    throw new ArgumentException("Invalid OPC element type when determining the depth.");
            }
        }

        /// <summary>
        /// Provides GetParentElementType class function for the <see cref="OpcElementType"/> enumeration.
        /// </summary>
        /// <param name="elementType">Element type.</param>
        public static OpcElementType GetParentElementType(OpcElementType elementType)
        {
            // Maps each type to the level directly above it. Computer, None and any unlisted value
            // all map to None, and that ends the upward walks in IsBrowseable and MakeNodePath.
            switch (elementType)
            {
                case OpcElementType.Server: return OpcElementType.Computer;
                case OpcElementType.DANode: return OpcElementType.Server;
                case OpcElementType.DAProperty: return OpcElementType.DANode;
                case OpcElementType.DAAccessPath: return OpcElementType.DANode;
                case OpcElementType.AECategory: return OpcElementType.Server;
                // Conditions have two parents depending on their kind: category conditions sit
                // under an AE category, while source conditions sit under an AE node (area or
                // source). The same split applies to subconditions.
                case OpcElementType.AECategoryCondition: return OpcElementType.AECategory;
                case OpcElementType.AECategorySubcondition: return OpcElementType.AECategoryCondition;
                case OpcElementType.AESourceCondition: return OpcElementType.AENode;
                case OpcElementType.AESourceSubcondition: return OpcElementType.AESourceCondition;
                case OpcElementType.AEAttribute: return OpcElementType.AECategory;
                case OpcElementType.AENode: return OpcElementType.Server;
                default: return OpcElementType.None;
            }
        }

        /// <summary>
        /// Provides GetTitle class function for the <see cref="OpcElementType"/> enumeration.
        /// </summary>
        /// <param name="elementType">Element type.</param>
        [NotNull]
        [LocalizationRequired]
        public static string GetTitle(OpcElementType elementType)
        {
            // Inserts the localized display name of the element type into the title template from
            // the resources. CreateBrowsePresentation uses the result as the dialog title.
            return String.Format(
                CultureInfo.CurrentCulture,
                Resource1.OpcBrowseDialog_TitleFormat,
                GetDisplayName(elementType)
                );
        }

        /// <summary>
        /// Calculates the effective value of <see cref="ServerFamilies"/>, based on the current mode.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static ServerFamilies GetEffectiveServerFamilies([NotNull] OpcBrowseMode mode,
            [NotNull] OpcBrowseInputs inputs)
        {
            // Mode and inputs are checked here as well, because this method is public and static
            // and is called from outside as well as from CreateBrowseable.
            if (mode == null)
                throw new ArgumentNullException(nameof(mode));
            if (inputs == null)
                throw new ArgumentNullException(nameof(inputs));

            // DA selection? Remove AE from serverFamilies.
            var elementType = mode.SelectElementType;
            // The result starts as the enabled families and is masked down to the single family
            // that the select type belongs to.
            var serverFamilies = inputs.EnabledServerFamilies;
            if (elementType == OpcElementType.DANode || elementType == OpcElementType.DAProperty ||
                elementType == OpcElementType.DAAccessPath)
            {
                // Example: enabled DA and AE with a DAProperty select mode leaves DA only. If DA
                // was not enabled, the result has no family flags at all.
                serverFamilies = serverFamilies & ServerFamilies.DA;
            }

            // AE selection? Remove DA from serverFamilies.
            switch (elementType)
            {
                case OpcElementType.AECategory:
                case OpcElementType.AECategoryCondition:
                case OpcElementType.AECategorySubcondition:
                case OpcElementType.AESourceCondition:
                case OpcElementType.AESourceSubcondition:
                case OpcElementType.AEAttribute:
                case OpcElementType.AENode:
                    // Server, Computer and None select modes reach the return unmasked, so in
                    // those modes every enabled family is offered.
                    serverFamilies = serverFamilies & ServerFamilies.AE;
                    break;
            }
            return serverFamilies;
        }

        /// <summary>
        /// Provides GetDisplayName class function for the <see cref="OpcElementType"/> enumeration.
        /// </summary>
        /// <param name="elementType">Element type.</param>
        [NotNull]
        [LocalizationRequired]
        private static string GetDisplayName(OpcElementType elementType)
        {
            // Looks up the enum field by name and reads its DisplayNameAttribute without
            // inheritance.
            var fieldInfo = typeof(OpcElementType).GetField(elementType.ToString());
            var displayNameAttribute =
                fieldInfo.SelectSingleCustomAttribute<DisplayNameAttribute>(false);
            // When the attribute or its text is missing, the name is built from a resource format
            // string and the raw enum value, so the method always returns a non-null string.
            if (displayNameAttribute == null || displayNameAttribute.DisplayName == null)
            {
                return String.Format(
                    CultureInfo.CurrentCulture,
                    Resource1.OpcBrowseDialog_ElementTypeFallbackDisplayNameFormat,
                    elementType
                    );
            }
            return displayNameAttribute.DisplayName;
        }

        /// <summary>
        /// Retrieves node part information from a node into a descriptor list.
        /// </summary>
        private static void RetrieveNodePart([NotNull] object node, [NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor,
            [NotNull] OpcBrowseNodeElement browseNodeElement)
        {
            // Each node is tested against every node kind separately, without else, so a node that
            // matches several kinds fills several slots. Nodes later in the path overwrite the
            // same slots, so the deepest node of each kind determines the result.
            var computerBrowseNode = node as ComputerBrowseNode;
            if (computerBrowseNode != null)
            {
                browseNodeElement.ComputerElement = computerBrowseNode.ComputerElement;
                // A computer node sets only the location of the current server descriptor. A
                // server node later in the path replaces the whole server descriptor, so the order
                // of the path (root first) matters.
                browseNodeDescriptor.ServerDescriptor.Location = computerBrowseNode.MachineName;
            }

            var serverNode = node as ServerBrowseNode;
            if (serverNode != null)
            {
                browseNodeElement.ServerElement = serverNode.ServerElement;
                browseNodeDescriptor.ServerDescriptor = serverNode.ServerDescriptor;
            }

            var daItemNode = node as IDANodeBrowseNode;
            if (daItemNode != null)
            {
                browseNodeElement.DANodeElement = daItemNode.NodeElement;
                browseNodeDescriptor.DANodeDescriptor = daItemNode.NodeDescriptor;
            }

            var daPropertyNode = node as IDAPropertyBrowseNode;
            if (daPropertyNode != null)
            {
                browseNodeElement.DAPropertyElement = daPropertyNode.PropertyElement;
                browseNodeDescriptor.DAPropertyDescriptor = daPropertyNode.PropertyDescriptor;
            }

            var daAccessPathNode = node as IDAAccessPathBrowseNode;
            if (daAccessPathNode != null)
            {
                // Access path nodes fill only the descriptor, because the element holder has no
                // access path slot.
                browseNodeDescriptor.DAAccessPath = daAccessPathNode.AccessPath;
            }

            var aeCategoryNode = node as AECategoryBrowseNode;
            if (aeCategoryNode != null)
            {
                browseNodeElement.AECategoryElement = aeCategoryNode.CategoryElement;
                browseNodeDescriptor.AECategoryId = aeCategoryNode.CategoryId;
            }

            var aeAttributeNode = node as AEAttributeBrowseNode;
            if (aeAttributeNode != null)
            {
                browseNodeElement.AEAttributeElement = aeAttributeNode.AttributeElement;
                browseNodeDescriptor.AEAttributeId = aeAttributeNode.AttributeId;
            }

            var aeConditionNode = node as AEConditionBrowseNode;
            if (aeConditionNode != null)
            {
                browseNodeElement.AEConditionElement = aeConditionNode.ConditionElement;
                // Conditions store only their name here. Whether the condition came from a
                // category or a source is inferred from the category id or the AE node descriptor
                // that earlier nodes in the path filled.
                browseNodeDescriptor.AEConditionName = aeConditionNode.Name;
            }

            var aeSubconditionNode = node as AESubconditionBrowseNode;
            if (aeSubconditionNode != null)
            {
                browseNodeElement.AESubconditionElement = aeSubconditionNode.SubconditionElement;
                browseNodeDescriptor.AESubconditionName = aeSubconditionNode.Name;
            }

            var aeNodeNode = node as AENodeBrowseNode;
            if (aeNodeNode != null)
            {
                browseNodeElement.AENodeElement = aeNodeNode.NodeElement;
                browseNodeDescriptor.AENodeDescriptor = aeNodeNode.NodeDescriptor;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Indicates whether the tree should allow filtering.
        /// </summary>
        public bool Filtering
        {
            // Filter grids make sense only where nodes can be browsed inside a server, so they are
            // offered when DA nodes or AE nodes lie on the select type's parent chain.
            get { return (IsBrowseable(OpcElementType.DANode) || IsBrowseable(OpcElementType.AENode)); }
        }

        /// <summary>
        /// Gets the OPC Browse inputs.
        /// </summary>
        [NotNull]
        public OpcBrowseInputs Inputs { get; private set; }

        /// <summary>
        /// Gets the OPC Browse inputs/outputs.
        /// </summary>
        [NotNull]
        public OpcBrowseInputsOutputs InputsOutputs { get; private set; }

        /// <summary>
        /// Gets the OPC Browse mode.
        /// </summary>
        [NotNull]
        public OpcBrowseMode Mode { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the simulated versions of the servers should be browsed.
        /// </summary>
        public bool Simulated { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Determines whether the specified element type is browseable.
        /// </summary>
        /// <param name="elementType">Element type.</param>
        public bool IsBrowseable(OpcElementType elementType)
        {
            // Walks from the select type up through GetParentElementType until None. Example:
            // select DAProperty makes DAProperty, DANode, Server and Computer browseable, but not
            // DAAccessPath or any AE type. None itself is never reported, because the loop stops
            // before testing it.
            for (OpcElementType currentElementType = Mode.SelectElementType;
                currentElementType != OpcElementType.None; currentElementType = GetParentElementType(currentElementType))
            {
                if (elementType == currentElementType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Retrieves the node descriptor and the node element from a node path.
        /// </summary>
        /// <param name="nodePath">Node path.</param>
        /// <param name="browseNodeDescriptor">Resulting node descriptor.</param>
        /// <param name="browseNodeElement">Resulting node element.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        public void RetrieveNode([NotNull] System.Collections.Generic.IEnumerable<object> nodePath,
            [NotNull] out OpcBrowseNodeDescriptor browseNodeDescriptor,
            [NotNull] out OpcBrowseNodeElement browseNodeElement)
        {
            if (nodePath == null)
                throw new ArgumentNullException(nameof(nodePath));
            // Fresh objects are created on every call, so an empty path yields default-constructed
            // descriptor and element objects.
            browseNodeDescriptor = new OpcBrowseNodeDescriptor();
            browseNodeElement = new OpcBrowseNodeElement();
            // Parts are applied in path order, root first, which gives the overwrite rules in
            // RetrieveNodePart their meaning.
            foreach (object node in nodePath)
                RetrieveNodePart(node, browseNodeDescriptor, browseNodeElement);
        }

        /// <summary>
        /// Retrieves the node descriptors and the node elements from selected node paths.
        /// </summary>
        /// <param name="selectedNodePaths">Selected node paths.</param>
        /// <param name="browseNodeDescriptors">Collection that receives the node descriptors.</param>
        /// <param name="browseNodeElements">Collection that receives the node elements.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void RetrieveNodes([NotNull] System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<object>> selectedNodePaths,
            [NotNull] Collection<OpcBrowseNodeDescriptor> browseNodeDescriptors,
            [NotNull] Collection<OpcBrowseNodeElement> browseNodeElements)
        {
            if (selectedNodePaths == null)
                throw new ArgumentNullException(nameof(selectedNodePaths));
            if (browseNodeDescriptors == null)
                throw new ArgumentNullException(nameof(browseNodeDescriptors));
            if (browseNodeElements == null)
                throw new ArgumentNullException(nameof(browseNodeElements));
            // Both output collections are cleared first, so afterwards they reflect only these
            // selected paths.
            browseNodeDescriptors.Clear();
            browseNodeElements.Clear();

            foreach (var nodePath in selectedNodePaths)
            {
                OpcBrowseNodeDescriptor browseNodeDescriptor;
                OpcBrowseNodeElement browseNodeElement;
                // The descriptor and the element are added in pairs, so index i in both
                // collections always describes the same path.
                RetrieveNode(nodePath, out browseNodeDescriptor, out browseNodeElement);
                browseNodeDescriptors.Add(browseNodeDescriptor);
                browseNodeElements.Add(browseNodeElement);
            }
        }

        #endregion

        #region IBrowseSupport Members

        /// <summary>
        /// Gets the node path of current node.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> CurrentPath
        {
            // Rebuilt on each read from the current descriptor, so it follows changes made to
            // InputsOutputs between reads.
            get { return MakeNodePath(InputsOutputs.CurrentNodeDescriptor); }
        }

        /// <summary>
        /// Gets the minimum level of the tree.
        /// </summary>
        public int MinimumLevel
        {
            get
            {
                // Converts a depth into a tree level counted from the root. Example: anchor Server
                // (3) and select DANode (4) give RootDepth 2 and min(3, 4) = 3, so the level is 3
                // - 2 + 1 = 2. An anchor of None gives 1 - 1 + 1 = 1.
                return SafeAnchorDepth - RootDepth + 1;
            }
        }

        /// <summary>
        /// Gets a value indicating whether multiple nodes can be selected.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool MultiSelect
        {
            get { return Mode.MultiSelect; }
        }

        /// <summary>
        /// Gets the node paths of selected node(s).
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<object>> SelectedNodePaths
        {
            // In single-select mode no selected paths are reported. In multi-select mode the paths
            // are built lazily, so each enumeration rebuilds them from the selection descriptors
            // as they are at that moment.
            get { return MultiSelect ? MakeNodePaths(InputsOutputs.SelectionDescriptors) : Enumerable.Empty<System.Collections.Generic.IEnumerable<object>>(); }
        }

        /// <summary>
        /// Gets the place where terminal nodes are shown.
        /// </summary>
        public BrowseTerminalNodePlace TerminalNodePlace
        {
            get { return BrowseTerminalNodePlace.NodesList; }
        }

        /// <summary>
        /// Creates the top-level object to be browsed.
        /// </summary>
        public IBrowseable CreateBrowseable()
        {
            // The root depth is taken from the anchor each time, so a browseable built earlier
            // does not follow later changes to Mode.
            return CreateBrowseable(RootDepth);
        }

        /// <summary>
        /// Creates the top-level presentation object for the browse tree.
        /// </summary>
        public IBrowsePresentation CreateBrowsePresentation()
        {
            var browsePresentation = new OpcBrowsePresentation();
            // The title comes from the select type, not the anchor type.
            browsePresentation.Title = GetTitle(Mode.SelectElementType);
            return browsePresentation;
        }

        /// <summary>
        /// Creates the control options for the browse control.
        /// </summary>
        public BrowseNodesControlOptions CreateControlOptions()
        {
            // Most values are fixed layout settings. Only a few follow the mode: branch listing
            // follows ShowListBranches, the selected list follows MultiSelect, both filters follow
            // Filtering, and the add and delete buttons follow ManualNodes.
            var controlOptions = new BrowseNodesControlOptions
            {
                ShowTreeWithBranches = true,
                ShowListWithLeaves = true,
                ShowListWithBranches = Mode.ShowListBranches,
                ShowSelectedNodesList = MultiSelect,
                ShowBranchesFilter = Filtering,
                ShowLeavesFilter = Filtering,
                ShowImagesInNodesList = true,
                ShowImagesInNodesTree = true,
                ShowImagesInSelectedNodesList = true,
                SelectedListBoxOnRight = false,
                ShowNodeInformationBox = true,
                ShowAddNewLeaves = Mode.ManualNodes,
                ShowAddNewBranches = Mode.ManualNodes,
                ShowDeleteButton = Mode.ManualNodes,
                ShowStatusInformation = true,
                ShowNodePathInToolTip = true,

                ToolBarLocation = BrowseNodesToolBarLocation.Top,
                BranchesFilterLocation = BrowseNodesFilterLocation.Top,
                LeavesFilterLocation = BrowseNodesFilterLocation.Top,
                ListAllowAllViews = true,
                SelectedListAllowAllViews = true,
                SelectedHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None,
                ExpandFirstLevelAfterShowForm = false,
                UpdateNodeInformationFromNodesTree = true,
                UpdateNodeInformationFromNodesList = true,
                UpdateNodeInformationFromSelectedList = true,
                BranchesFilterGridHeight = 66,
                LeavesFilterGridHeight = 66,
                TreeBoxWidth = -50,
                ListBoxWidth = -50,
                TreeBoxMinimumWidth = 70,
                ListBoxMinimumWidth = 50,
                SelectedListBoxMinimumHeight = 96,
                NodeInformationBoxHeight = 120
            };

            return controlOptions;
        }

        /// <summary>
        /// Creates the top-level object to be browsed.
        /// </summary>
        public INodePresentation CreateNodePresentation()
        {
            // Uses the same RootDepth as CreateBrowseable, so the presentation covers the levels
            // the browseable can produce plus the root level itself.
            return CreateNodePresentation(RootDepth);
        }

        /// <summary>
        /// Determines whether given node can be selected.
        /// </summary>
        /// <param name="node">Node to be tested.</param>
        public bool SelectableFilter(object node)
        {
            // A null node throws instead of being reported as not selectable.
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            return AllowSelect(node);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the clients have already been released at this
            // point.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected properties

        /// <summary>
        /// Gets the OPC item browse options depth.
        /// </summary>
        protected int AnchorDepth
        {
            get
            {
                // Anchor depth is the depth of the anchor element type and feeds RootDepth,
                // SafeAnchorDepth and OmitNodePathSegment.
                return GetDepth(Mode.AnchorElementType);
            }
        }

        /// <summary>
        /// Gets the root object depth.
        /// </summary>
        protected int RootDepth
        {
            get
            {
                // Only two roots exist: the None level when the anchor is None, and the Computer
                // level (2) for every other anchor. Example: anchor Server (3) gives 2.
                return AnchorDepth == 1 ? 1 : 2;
            }
        }

        /// <summary>
        /// Gets the safe anchor depth.
        /// </summary>
        protected int SafeAnchorDepth
        {
            // Keeps the anchor from lying below the select level. Example: anchor AENode (4) with
            // select Server (3) gives 3, so MinimumLevel never points below what can be selected.
            get { return Math.Min(AnchorDepth, SelectDepth); }
        }

        /// <summary>
        /// Gets the select depth.
        /// </summary>
        protected int SelectDepth
        {
            get
            {
                return GetDepth(Mode.SelectElementType);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Disposes the object.
        /// </summary>
        // ReSharper disable once UnusedParameter.Global
        protected virtual void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated calls, including a later one from the finalizer,
            // do nothing. The disposing argument is not consulted.
            if (!_disposed)
            {
                _easyAEClient.Dispose();
                _easyDAClient.Dispose();
                _disposed = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any computer can be entered.
        /// </summary>
        public bool ShowAnyComputer
        {
            // Lets the user type in computers that were not discovered. CreateBrowseable reads
            // this when it decides whether to wrap the computer browseable.
            get { return Mode.ManualNodes; }
        }


        #endregion

        #region Private methods

        /// <summary>
        /// The first matching node kind decides the answer. Any other node kind, including root and
        /// domain nodes unless they match one of the kinds above, is not selectable.
        /// </summary>
        private bool AllowSelect([NotNull] object node)
        {
            if (node is ComputerBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.Computer);
            }

            if (node is ServerBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.Server);
            }

            if (node is IDANodeBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.DANode);
            }

            if (node is IDAPropertyBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.DAProperty);
            }

            if (node is IDAAccessPathBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.DAAccessPath);
            }

            if (node is AECategoryBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.AECategory);
            }

            if (node is AEAttributeBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.AEAttribute);
            }

            if (node is AEConditionBrowseNode)
            {
                // Category conditions and source conditions share one node type, so the node is
                // allowed when either variant is selectable. Subconditions below follow the same
                // rule.
                return Mode.IsSelectable(OpcElementType.AECategoryCondition) ||
                       Mode.IsSelectable(OpcElementType.AESourceCondition);
            }

            if (node is AESubconditionBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.AECategorySubcondition) ||
                       Mode.IsSelectable(OpcElementType.AESourceSubcondition);
            }

            if (node is AENodeBrowseNode)
            {
                return Mode.IsSelectable(OpcElementType.AENode);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [NotNull]
        private IBrowseable CreateBrowseable(int rootDepth)
        {
            // Blocks run from the deepest level to the shallowest. Each block registers the
            // browseable that lists children under a given parent node type and replaces
            // rootTypes, so at the end rootTypes holds the parent types of the shallowest level
            // that was added.
            var compoundBrowseable = new CompositeBrowseable();
            var rootTypes = new System.Collections.Generic.HashSet<Type>();

            // Simulated is read only here, so switching it affects only browseables created
            // afterwards.
            INetworkManagementClient networkManagementClient = Simulated ? _simulatedNetworkManagementClient : _networkManagementClient;
            IEasyAEClient easyAEClient = Simulated ? _simulatedEasyAEClient : _easyAEClient;
            IEasyDAClient easyDAClient = Simulated ? _simulatedEasyDAClient : _easyDAClient;

            // AE Subcondition

            if (NeedBrowseElementType(rootDepth, OpcElementType.AECategorySubcondition) ||
                NeedBrowseElementType(rootDepth, OpcElementType.AESourceSubcondition))
            {
                var subconditionBrowseable = new AESubconditionBrowseable();
                // One subcondition browseable serves both condition variants, because both are
                // AEConditionBrowseNode.
                compoundBrowseable.AddAssociation(typeof (AEConditionBrowseNode), subconditionBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type>{typeof(AEConditionBrowseNode)};
            }

            // DA Property

            if (NeedBrowseElementType(rootDepth, OpcElementType.DAProperty))
            {
                var daPropertyBrowseable = new DAPropertyBrowseable(easyDAClient);
                // Registered against DA node nodes, so properties appear as children of the DA
                // item they belong to.
                compoundBrowseable.AddAssociation(typeof (DANodeBrowseNode), daPropertyBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(DANodeBrowseNode) };
            }

            // DA AccessPath

            if (NeedBrowseElementType(rootDepth, OpcElementType.DAAccessPath))
            {
                var daAccessPathBrowseable = new DAAccessPathBrowseable(easyDAClient);
                compoundBrowseable.AddAssociation(typeof (DANodeBrowseNode), daAccessPathBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(DANodeBrowseNode) };
            }

            // AE Attribute

            if (NeedBrowseElementType(rootDepth, OpcElementType.AEAttribute))
            {
                var aeAttributeBrowseable = new AEAttributeBrowseable(easyAEClient);
                compoundBrowseable.AddAssociation(typeof (AECategoryBrowseNode), aeAttributeBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(AECategoryBrowseNode) };
            }

            // AE CategoryCondition

            if (NeedBrowseElementType(rootDepth, OpcElementType.AECategoryCondition))
            {
                IBrowseable aeCategoryConditionBrowseable = new AECategoryConditionBrowseable(easyAEClient);
                if (NeedBrowseElementType(rootDepth, OpcElementType.AECategorySubcondition))
                {
                    // Conditions would otherwise be leaves. Converting them to branches lets the
                    // tree expand them into subconditions when the select type lies that deep.
                    aeCategoryConditionBrowseable =
                        aeCategoryConditionBrowseable.LeavesToBranches(
                            new [] {typeof (AEConditionBrowseNode) }, false, false);
                }

                compoundBrowseable.AddAssociation(typeof (AECategoryBrowseNode), aeCategoryConditionBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(AECategoryBrowseNode) };
            }

            // AE SourceCondition

            if (NeedBrowseElementType(rootDepth, OpcElementType.AESourceCondition))
            {
                IBrowseable aeSourceConditionBrowseable = new AESourceConditionBrowseable(easyAEClient);
                if (NeedBrowseElementType(rootDepth, OpcElementType.AESourceSubcondition))
                {
                    aeSourceConditionBrowseable =
                        aeSourceConditionBrowseable.LeavesToBranches(
                            new[] { typeof(AEConditionBrowseNode) }, false, false);
                }

                // Source conditions hang under AE nodes, while category conditions hang under AE
                // categories.
                compoundBrowseable.AddAssociation(typeof (AENodeBrowseNode), aeSourceConditionBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(AENodeBrowseNode) };
            }

            // DA Node

            if (NeedBrowseElementType(rootDepth, OpcElementType.DANode))
            {
                IBrowseable daNodeBrowseable = new DANodeBrowseable(easyDAClient);

                // Allow leaves to become branches if more details are needed.
                if (NeedBrowseElementType(rootDepth, OpcElementType.DAProperty) ||
                    NeedBrowseElementType(rootDepth, OpcElementType.DAAccessPath))
                {
                    daNodeBrowseable = daNodeBrowseable.LeavesToBranches(
                        new[] {typeof (DANodeBrowseNode)}, false, true);
                }

                // The same DA node browseable is registered under servers for the top level and
                // under DA nodes for nested levels, so nodes can nest to any depth.
                compoundBrowseable.AddAssociation(typeof (ServerBrowseNode), daNodeBrowseable);
                compoundBrowseable.AddAssociation(typeof (DANodeBrowseNode), daNodeBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(ServerBrowseNode), typeof(DANodeBrowseNode) };
            }

            // AE Node

            if (NeedBrowseElementType(rootDepth, OpcElementType.AENode))
            {
                IBrowseable aeNodeBrowseable = new AENodeBrowseable(easyAEClient);

                // Allow leaves to become branches if more details are needed.
                if (NeedBrowseElementType(rootDepth, OpcElementType.AESourceCondition))
                {
                    aeNodeBrowseable = aeNodeBrowseable.LeavesToBranches(
                        new[] {typeof (AENodeBrowseNode)}, false, true);
                }

                // AE nodes are registered like DA nodes, under servers and under AE nodes, so
                // areas can nest.
                compoundBrowseable.AddAssociation(typeof (ServerBrowseNode), aeNodeBrowseable);
                compoundBrowseable.AddAssociation(typeof (AENodeBrowseNode), aeNodeBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(ServerBrowseNode), typeof(AENodeBrowseNode) };
            }

            // AE Category

            if (NeedBrowseElementType(rootDepth, OpcElementType.AECategory))
            {
                // Categories of every event type are listed.
                IBrowseable aeCategoryBrowseable = new AECategoryBrowseable(easyAEClient, AEEventTypes.All);

                // Allow leaves to become branches if more details are needed.
                if (NeedBrowseElementType(rootDepth, OpcElementType.AECategoryCondition) |
                    NeedBrowseElementType(rootDepth, OpcElementType.AEAttribute))
                {
                    aeCategoryBrowseable = new LeavesToBranchesBrowseable(aeCategoryBrowseable,
                        new[] {typeof (AECategoryBrowseNode)}, false, true);
                }

                compoundBrowseable.AddAssociation(typeof (ServerBrowseNode), aeCategoryBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(ServerBrowseNode) };
            }

            // Server

            if (NeedBrowseElementType(rootDepth, OpcElementType.Server))
            {
                // The server list is limited to the family of the select type, so a DA selection
                // does not list AE servers and an AE selection does not list DA servers.
                var serverFamilies = GetEffectiveServerFamilies(Mode, Inputs);
                IBrowseable serverBrowseable = new ServerBrowseable(serverFamilies, easyDAClient, easyAEClient);

                // Allow leaves to become branches if more details are needed.
                if (NeedBrowseElementType(rootDepth, OpcElementType.DANode) |
                    NeedBrowseElementType(rootDepth, OpcElementType.AECategory) |
                    NeedBrowseElementType(rootDepth, OpcElementType.AENode))
                {
                    serverBrowseable = serverBrowseable.LeavesToBranches(
                        new[] {typeof (ServerBrowseNode)}, false, true);
                }

                compoundBrowseable.AddAssociation(typeof (ComputerBrowseNode), serverBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(ComputerBrowseNode) };
            }

            // Computer

            if (NeedBrowseElementType(rootDepth, OpcElementType.Computer))
            {
                IBrowseable computerBrowseable = new ComputerBrowseable(networkManagementClient);
                // Adds an entry for typing an arbitrary computer name when manual nodes are
                // allowed.
                if (ShowAnyComputer)
                {
                    computerBrowseable = new AddAnyComputerBrowseable(computerBrowseable);
                }

                // Allow leaves to become branches if more details are needed.
                if (NeedBrowseElementType(rootDepth, OpcElementType.Server))
                {
                    computerBrowseable = new LeavesToBranchesBrowseable(computerBrowseable,
                        new[] {typeof (ComputerBrowseNode)}, false, true);
                }

                // The computer browseable answers both the root node and network domain nodes, so
                // computers can be listed at either level.
                compoundBrowseable.AddAssociation(typeof(RootBrowseNode), computerBrowseable);
                compoundBrowseable.AddAssociation(typeof(NetworkDomainBrowseNode), computerBrowseable);
                rootTypes = new System.Collections.Generic.HashSet<Type> { typeof(RootBrowseNode) };
            }

            // The accumulated root types are passed to TypeMatch together with the composite to
            // produce the returned browseable.
            return compoundBrowseable.TypeMatch(rootTypes);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private INodePresentation CreateNodePresentation(int rootDepth)
        {
            // Presentations only describe how nodes look, so adding extra ones does no harm. The
            // root presentation is always included.
            var compoundPresentation = new CompositeNodePresentation();

            compoundPresentation.Add(new RootNodePresentation(Resources.network_transmit_receive, Resource1.ComputersNodeName));

            // Domain nodes are presented together with computers, because the computer browseable
            // also answers under domain nodes.
            if (NeedPresentElementType(rootDepth, OpcElementType.Computer))
            {
                compoundPresentation.Add(new ComputerNodePresentation());
                compoundPresentation.Add(new NetworkDomainNodePresentation());
            }
            if (NeedPresentElementType(rootDepth, OpcElementType.Server))
                compoundPresentation.Add(new ServerNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.DANode))
                compoundPresentation.Add(new DAItemNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.DAProperty))
                compoundPresentation.Add(new DAPropertyNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.DAAccessPath))
                compoundPresentation.Add(new DAAccessPathNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.AENode))
                compoundPresentation.Add(new AEAreaOrSourceNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.AEAttribute))
                compoundPresentation.Add(new AEAttributeNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.AECategory))
                compoundPresentation.Add(new AECategoryNodePresentation());
            // One presentation covers both condition variants, because both share a node type.
            if (NeedPresentElementType(rootDepth, OpcElementType.AECategoryCondition) ||
                NeedPresentElementType(rootDepth, OpcElementType.AESourceCondition))
                compoundPresentation.Add(new AEConditionNodePresentation());
            if (NeedPresentElementType(rootDepth, OpcElementType.AECategorySubcondition) ||
                NeedPresentElementType(rootDepth, OpcElementType.AESourceSubcondition))
                compoundPresentation.Add(new AESubconditionNodePresentation());

            // The composite is wrapped in a TypeEnhancedNodePresentation before it is returned.
            return new TypeEnhancedNodePresentation(compoundPresentation);
        }

        [NotNull]
        private System.Collections.Generic.IEnumerable<object> MakeNodePath([NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor)
        {
            // Always uses RootDepth, so the paths match the tree that CreateBrowseable builds.
            return MakeNodePath(browseNodeDescriptor, RootDepth);
        }

        [NotNull]
        private System.Collections.Generic.IEnumerable<object> MakeNodePath([NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor,
            int rootDepth)
        {
            // Create intermediate list, we will reverse it.
            var resultList = new System.Collections.Generic.List<object>();

            // Add node search segments, starting from the anchor and crawling up to the root.
            OpcElementType elementType = Mode.SelectElementType;
            // Walks up from the select type while the level is deeper than the root. Each segment
            // is added reversed, and the whole list is reversed at the end. Example: DA path
            // elements [A, B], server S and root segment C collect as [B, A, S, C] and come out as
            // C, S, A, B.
            for (; GetDepth(elementType) > rootDepth; elementType = GetParentElementType(elementType))
            {
                var searchSegment = MakeNodePathSegment(browseNodeDescriptor, elementType);
                // A null segment means that level's data is missing. Anything collected below it
                // is discarded, so the returned path ends at the deepest level from which the path
                // above is complete.
                if (searchSegment == null)
                {
                    // There is a hole in the node path, erase what we have so far, and continue
                    // at this higher level. This ensures that only the shortest path will be returned.
                    resultList.Clear();
                    continue;
                }
                resultList.AddRange(searchSegment.Reverse());
            }

            // Add root search segment. Do not continue skipping here.
            System.Collections.Generic.IEnumerable<object> rootNodeSearchSegment =
                MakeNodePathSegment(browseNodeDescriptor, elementType);
            resultList.AddRange(rootNodeSearchSegment.Reverse());

            // Reverse the intermediate list.
            System.Collections.Generic.IEnumerable<object> node = resultList.AsEnumerable().Reverse();

            return node;
        }

        [NotNull]
        private System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<object>> MakeNodePaths(
            [NotNull] System.Collections.Generic.IEnumerable<OpcBrowseNodeDescriptor> browseNodeDescriptors)
        {
            // Select is lazy, so each path is built only when the caller enumerates it, and it
            // uses the Mode at that moment.
            return browseNodeDescriptors.Select(delegate(OpcBrowseNodeDescriptor descriptor)
            {
                return MakeNodePath(descriptor);
            });
        }

        [CanBeNull]
        private System.Collections.Generic.IEnumerable<object> MakeNodePathSegment([NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor,
            OpcElementType elementType)
        {
            // Do not create search segment if there is no need to.
            if (OmitNodePathSegment(browseNodeDescriptor, elementType))
            {
                return null;
            }

            switch (elementType)
            {
                case OpcElementType.None:
                {
                    return new[] {new RootBrowseNode()};
                }

                case OpcElementType.Computer:
                {
                    // The computer segment is built from the server descriptor, whose location
                    // RetrieveNodePart filled from the computer node.
                    return new[] {new OpcComputerBrowseNode(browseNodeDescriptor.ServerDescriptor)};
                }

                case OpcElementType.Server:
                    return new[] { new ServerBrowseNode(browseNodeDescriptor.ServerDescriptor) };

                case OpcElementType.DANode:
                {
                    // A browse path expands into one node per path element, so the segment can
                    // contain several nodes in root-to-leaf order.
                    var browsePath = browseNodeDescriptor.DANodeDescriptor.BrowsePath;
                    if (browsePath != null)
                    {
                        return DANodeElement.MakePathElements(browsePath.BrowseNames).Select(
                            element => new DANodeBrowseNode(
                                browseNodeDescriptor.ServerDescriptor, element, element));
                    }

                    // This single-node fallback runs only when DANode lies at or above the anchor
                    // depth, because below the anchor a missing browse path makes
                    // OmitNodePathSegment skip the level.
                    return new[]
                    {
                        new DANodeBrowseNode(
                            browseNodeDescriptor.ServerDescriptor, browseNodeDescriptor.DANodeDescriptor)
                    };
                }

                case OpcElementType.DAProperty:
                {
                    return new[]
                    {
                        new DAPropertyBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.DANodeDescriptor, browseNodeDescriptor.DAPropertyDescriptor)
                    };
                }

                case OpcElementType.DAAccessPath:
                {
                    return new[]
                    {
                        new DAAccessPathBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.DANodeDescriptor, browseNodeDescriptor.DAAccessPath)
                    };
                }

                case OpcElementType.AECategory:
                {
                    return new[]
                    {
                        new AECategoryBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AECategoryId)
                    };
                }

                // Category conditions are identified by category id and name, whereas source
                // conditions below use the AE node descriptor instead of the category.
                case OpcElementType.AECategoryCondition:
                {
                    return new[]
                    {
                        new AEConditionBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AECategoryId, browseNodeDescriptor.AEConditionName)
                    };
                }

                case OpcElementType.AECategorySubcondition:
                {
                    return new[]
                    {
                        new AESubconditionBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AECategoryId, browseNodeDescriptor.AEConditionName,
                            browseNodeDescriptor.AESubconditionName)
                    };
                }

                case OpcElementType.AESourceCondition:
                {
                    return new[]
                    {
                        new AEConditionBrowseNode(browseNodeDescriptor.ServerDescriptor, browseNodeDescriptor.AENodeDescriptor,
                            browseNodeDescriptor.AEConditionName)
                    };
                }

                case OpcElementType.AESourceSubcondition:
                {
                    return new[]
                    {
                        new AESubconditionBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AENodeDescriptor, browseNodeDescriptor.AEConditionName,
                            browseNodeDescriptor.AESubconditionName)
                    };
                }

                case OpcElementType.AEAttribute:
                {
                    return new[]
                    {
                        new AEAttributeBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AECategoryId, browseNodeDescriptor.AEAttributeId)
                    };
                }

                case OpcElementType.AENode:
                {
                    var browsePath = browseNodeDescriptor.AENodeDescriptor.BrowsePath;
                    if (browsePath != null)
                    {
                        // This mirrors the DA case: one AE node per browse path element, with each
                        // element also passed as an AENodeDescriptor.
                        return AENodeElement.MakePathElements(browsePath.BrowseNames).Select(
                            element => new AENodeBrowseNode(browseNodeDescriptor.ServerDescriptor, (AENodeDescriptor)element, element));
                    }

                    // As with DA nodes, this fallback runs only at or above the anchor depth.
                    return new[]
                    {
                        new AENodeBrowseNode(browseNodeDescriptor.ServerDescriptor,
                            browseNodeDescriptor.AENodeDescriptor)
                    };
                }
                default:
                {
                    return null;
                }
            }
        }

        private bool NeedBrowseElementType(int rootDepth, OpcElementType elementType)
        {
            // Strictly deeper than the root, because the root level's own nodes are supplied by
            // the registration made for the level above. Example: with RootDepth 2, Computer (2)
            // is not browsed, and the server browseable hangs under ComputerBrowseNode roots
            // instead.
            return (GetDepth(elementType) > rootDepth) && IsBrowseable(elementType);
        }

        private bool NeedPresentElementType(int rootDepth, OpcElementType elementType)
        {
            // Uses greater-or-equal, unlike NeedBrowseElementType, so the nodes at the root level
            // still get a presentation. With RootDepth 2, computer nodes are presented even though
            // no computer browseable is added.
            return (GetDepth(elementType) >= rootDepth) && IsBrowseable(elementType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        private bool OmitNodePathSegment([NotNull] OpcBrowseNodeDescriptor browseNodeDescriptor, OpcElementType elementType)
        {
            // Do not bother adding the search segment if it is at (or above) the anchor depth
            bool result = (GetDepth(elementType) > GetDepth(Mode.AnchorElementType));
            if (!result)
                return false;

            switch (elementType)
            {
                case OpcElementType.Server:
                    var serverDescriptor = browseNodeDescriptor.ServerDescriptor;
                    // A server counts as absent when its descriptor is null, uses the "void"
                    // scheme, or has an empty server class.
                    return serverDescriptor.IsNull || serverDescriptor.Scheme == "void" ||
                           serverDescriptor.ServerClass.IsEmpty();
                case OpcElementType.DANode:
                    return browseNodeDescriptor.DANodeDescriptor.BrowsePath == null;
                case OpcElementType.DAProperty:
                    // Zero ids and empty names count as unset, so the level is skipped and
                    // MakeNodePath drops everything below it.
                    return browseNodeDescriptor.DAPropertyDescriptor.PropertyId == 0;
                case OpcElementType.DAAccessPath:
                    return browseNodeDescriptor.DAAccessPath == "";
                case OpcElementType.AECategory:
                    return browseNodeDescriptor.AECategoryId == 0;
                case OpcElementType.AECategoryCondition:
                case OpcElementType.AESourceCondition:
                    return browseNodeDescriptor.AEConditionName == "";
                case OpcElementType.AECategorySubcondition:
                case OpcElementType.AESourceSubcondition:
                    return browseNodeDescriptor.AESubconditionName == "";
                case OpcElementType.AEAttribute:
                    return browseNodeDescriptor.AEAttributeId == 0;
                case OpcElementType.AENode:
                    return browseNodeDescriptor.AENodeDescriptor.BrowsePath == null;
                default:
                    // None and Computer always produce a segment.
                    return false;
            }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Set once by Dispose(bool), so the clients are released only once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Created by this instance and released by Dispose(bool).
        /// </summary>
        [NotNull]
        private readonly EasyAEClient _easyAEClient;
        [NotNull]
        private readonly EasyDAClient _easyDAClient;
        /// <summary>
        /// A shared instance that this class only uses and does not dispose.
        /// </summary>
        [NotNull]
        private readonly INetworkManagementClient _networkManagementClient;
        /// <summary>
        /// The simulated clients are shared samples that are used when Simulated is true and are
        /// never disposed here.
        /// </summary>
        [NotNull]
        private readonly SimulatedEasyAEClient _simulatedEasyAEClient;
        [NotNull]
        private readonly SimulatedEasyDAClient _simulatedEasyDAClient;
        [NotNull]
        private readonly SimulatedNetworkManagementClient _simulatedNetworkManagementClient;

        #endregion
    }
}
