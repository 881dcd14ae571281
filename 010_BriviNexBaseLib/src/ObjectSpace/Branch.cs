/*
 * Builds a tree of named nodes and mirrors it onto a back-end tree. Branch owns a NodeCollection
 * of children. BranchFrontEnd listens to that collection's changes and to each child's Name
 * changes, and asks its own back end to create or remove a child back end by name. Giving a child
 * branch a back end makes that child fill it from its own children, so subtrees are built and
 * cleared recursively. COMExceptions from back-end calls are collected per operation and passed to
 * ExceptionUtilities.CheckExceptions once every node has been handled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;


namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Plain branch node: it owns a NodeCollection created with this branch, reports IsBranch as true
/// and keeps no back-end state.
/// </summary>
[CLSCompliant(true)]
[ToolboxItem(false)]
[ComVisible(false)]
[Designable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class Branch : Node, IBranch
{
    public Branch()
        : this("")
    {
    }

    /// <summary>
    /// The collection is created only here, after the base constructor has stored the name, so
    /// Nodes is non-null once construction ends, as the invariant states.
    /// </summary>
    protected Branch([NotNull] string name) : 
            base(name)
    {
        ContractUtils.RequiresNotNull(name, "name");
        Nodes = new NodeCollection(this);
    }

    #region Public Instance Properties

    [DefaultValue(true)]
    public override bool IsBranch
    {
        get
        {
            return true;
        }
    }

    [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("A collection of sub-nodes (leaves and branches) under this branch.")]
    public NodeCollection Nodes { get; private set; }

    #endregion Public Instance Properties

    /// <summary>
    /// Appends the collection's own text to the declaration, e.g. Branch "a" followed by whatever
    /// NodeCollection.ToString returns.
    /// </summary>
    public override string ToString()
    {
        return String.Format(CultureInfo.CurrentCulture, "{0} {1}", base.ToString(), Nodes);
    }

    #region Protected Instance Methods

    /// <summary>
    /// ResetNodes and ShouldSerializeNodes follow the component-model naming pattern for the Nodes
    /// property: the designer writes Nodes only when it has children and resets it by clearing the
    /// collection.
    /// </summary>
    protected void ResetNodes()
    {
        Nodes.Clear();
    }

    protected bool ShouldSerializeNodes()
    {
        return (Nodes.Count != 0);
    }

    #endregion Protected Instance Methods

    #region Debug

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        System.Diagnostics.Contracts.Contract.Invariant(Nodes != null);
    }

    #endregion Debug
}

}

namespace BriviNex.BaseLib
{

/// <summary>
/// Branch that mirrors its children onto an IBranchBackEnd. Each child BranchFrontEnd or
/// LeafFrontEnd gets a back end created by name under this branch's back end. The two dictionaries
/// record which child holds which back end so it can be removed later. Children of other Node types
/// are tracked for renames but get no back end.
/// </summary>
[CLSCompliant(true)]
[TypeConverter(typeof(BranchFrontEndConverter))]
[ToolboxItem(false)]
[ComVisible(false)]
public class BranchFrontEnd : ObjectSpace.Branch
{
    #region Construction and Destruction
    public BranchFrontEnd()
        : this("")
    {
    }

    /// <summary>
    /// Child branches that currently hold a back end created by this branch. An entry is made only
    /// if BranchBackEnd was non-null when the child was added or renamed.
    /// </summary>
    [NotNull]
    private readonly Dictionary<BranchFrontEnd, IBranchBackEnd> _branchBackEndDictionary =
            new Dictionary<BranchFrontEnd, IBranchBackEnd>();

    [NotNull]
    private readonly Dictionary<LeafFrontEnd, ILeafBackEnd> _leafBackEndDictionary =
            new Dictionary<LeafFrontEnd, ILeafBackEnd>();

    public BranchFrontEnd([NotNull] string name)
        : base(name)
    {
        ContractUtils.RequiresNotNull(name, "name");
        // Subscribing in the constructor means every later Add, Remove, Replace or Reset on Nodes
        // is mirrored onto the back end.
        Nodes.CollectionChanged += NodesOnCollectionChanged;
    }

    private bool _disposed;

    [CanBeNull]
    private NodeCollection _removedNodes;

    #endregion Construction and Destruction

    #region Public Instance Properties

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [CanBeNull] // is nulled at Dispose
    public IBranchBackEnd BranchBackEnd
    {
        get
        {
            return _branchBackEnd;
        }
        set
        {
            var oldValue = _branchBackEnd;
            _branchBackEnd = value;
            if (!ReferenceEquals(_branchBackEnd, oldValue))
            {
                OnBranchBackEndChange(oldValue);
            }
        }
    }

    [CanBeNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IBranchBackEnd _branchBackEnd;

    #endregion Public Instance Properties

    #region Protected Instance Methods

    /// <summary>
    /// Unlike LeafFrontEnd, the back end is released through the property, so OnBranchBackEndChange
    /// removes every child back end from it; the back end itself is not disposed here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            BranchBackEnd = null;
            _disposed = true;
        }
        base.Dispose(disposing);
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    protected virtual void OnBranchBackEndChange([CanBeNull] IBranchBackEnd oldValue)
    {
        List<Exception> exceptionList = null;

        // NOTE: Nodes representation gets synchronized in phases, the before-change and after-change.
        // In the before-change phase, remove all node back-ends from the old branch back-end.
        if (oldValue != null)
        {
            try
            {
                // Failures on the old back end are dropped; only errors against the new back end
                // are collected.
                RemoveAllNodeBackEnds(oldValue);
            }
            catch (COMException)
            {
            }
        }

        // In the after-change phase, clear the new branch back-end and add back-ends for the nodes.
        if (BranchBackEnd != null)
        {
            try
            {
                // The new back end is emptied first so that it holds only what the loop below
                // creates.
                BranchBackEnd.RemoveAllNodes();
            }
            catch (COMException e)
            {
                // collect the exception and continue
                if (exceptionList == null)
                    exceptionList = new List<Exception>();
                exceptionList.Add(e);
            }
            // attach is false because the children are already subscribed for renames. Subscribing
            // again would add a second copy of each handler, and each rename would then be handled
            // twice.
            OnNodesAddedInternal(Nodes, false, ref exceptionList);
        }

        if (exceptionList != null)
        {
            // Errors are reported only after every child has been processed, so one failing child
            // does not stop the others.
            ExceptionUtilities.CheckExceptions(exceptionList);
        }
    }

    #endregion Protected Instance Methods

    #region Private Instance Properties

    [NotNull]
    private IEnumerable<Node> NodesInDictionaries
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<Node>>();
            var nodes = new List<Node>(_branchBackEndDictionary.Keys);
            nodes.AddRange(_leafBackEndDictionary.Keys);
            return nodes;
        }
    }

    #endregion Private Instance Properties

    #region Private Instance Methods

    /// <summary>
    /// Creates the child's back end under this branch's back end, using the child's current name,
    /// records it, and then assigns it to the child. That assignment makes the child fill the new
    /// back end from its own Nodes, so the subtree is built recursively. The child must not already
    /// have a back end.
    /// </summary>
    private void AddBranchBackEnd([NotNull] BranchFrontEnd branch)
    {
        ContractUtils.RequiresNotNull(branch, "branch");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(branch.BranchBackEnd == null,
            "branch.BranchBackEnd == null");
        ContractUtils.RequiresNotNull(BranchBackEnd, Resource1.BranchFrontEnd_AddBranchBackEnd_BranchBackEndNull);

        IBranchBackEnd branchBackEnd = BranchBackEnd.AddBranch(branch.Name);
        _branchBackEndDictionary[branch] = branchBackEnd;
        branch.BranchBackEnd = branchBackEnd;
    }

    /// <summary>
    /// Leaf counterpart of AddBranchBackEnd; assigning the leaf's back end only calls its
    /// OnLeafBackEndChange.
    /// </summary>
    private void AddLeafBackEnd([NotNull] LeafFrontEnd leaf)
    {
        ContractUtils.RequiresNotNull(leaf, "leaf");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(leaf.LeafBackEnd == null,
            "leaf.LeafBackEnd == null");
        ContractUtils.RequiresNotNullState(BranchBackEnd, Resource1.BranchFrontEnd_AddLeafBackEnd_BranchBackEndNull);

        ILeafBackEnd leafBackEnd = BranchBackEnd.AddLeaf(leaf.Name);
        _leafBackEndDictionary[leaf] = leafBackEnd;
        leaf.LeafBackEnd = leafBackEnd;
    }

    /// <summary>
    /// Both events are needed because a rename is handled in two steps. The back end is removed on
    /// PropertyChanging, while the old name is still in place, and created again on PropertyChanged
    /// under the new one.
    /// </summary>
    private void AttachNode([NotNull] Node newNode)
    {
        ContractUtils.RequiresNotNull(newNode, "newNode");
        // A renamed child needs its back end renamed too.
        newNode.PropertyChanging += NodeOnPropertyChanging;
        newNode.PropertyChanged += NodeOnPropertyChanged;
    }

    /// <summary>
    /// Unsubscribes only the children that are keys in the dictionaries, that is, those holding a
    /// back end from this branch.
    /// </summary>
    private void DetachAllNodes()
    {
        NodesInDictionaries.ForEach(DetachNode);
    }

    private void DetachNode([NotNull] Node oldNode)
    {
        ContractUtils.RequiresNotNull(oldNode, "oldNode");
        oldNode.PropertyChanging -= NodeOnPropertyChanging;
        oldNode.PropertyChanged -= NodeOnPropertyChanged;
    }

    /// <summary>
    /// Example: a child branch renamed from a to b. PropertyChanging has already removed back end a
    /// and the name has been stored, so this handler asks the back end for a new branch b.
    /// </summary>
    private void NodeOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");

        // The back end of a renamed child is added again under the new name.
        if ((propertyChangedEventArgs.PropertyName != "Name") || (BranchBackEnd == null))
            return;
        var branch = sender as BranchFrontEnd;
        if (branch != null)
            AddBranchBackEnd(branch);
        var leaf = sender as LeafFrontEnd;
        if (leaf != null)
            AddLeafBackEnd(leaf);
    }

    /// <summary>
    /// A child that is not in the dictionaries has no back end and is left alone. The BranchBackEnd
    /// check keeps the state preconditions of RemoveBranchBackEnd and RemoveLeafBackEnd from
    /// failing.
    /// </summary>
    private void NodeOnPropertyChanging([NotNull] object sender, [NotNull] PropertyChangingEventArgs propertyChangingEventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(propertyChangingEventArgs, "propertyChangingEventArgs");

        // The back end of a child about to be renamed is removed under the old name.
        if ((propertyChangingEventArgs.PropertyName != "Name") || (BranchBackEnd == null))
            return;
        var branch = sender as BranchFrontEnd;
        if ((branch != null) && _branchBackEndDictionary.ContainsKey(branch))
            RemoveBranchBackEnd(branch);
        var leaf = sender as LeafFrontEnd;
        if ((leaf != null) && _leafBackEndDictionary.ContainsKey(leaf))
            RemoveLeafBackEnd(leaf);
    }

    private void NodesOnCollectionChanged([NotNull] object sender, [NotNull] NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(notifyCollectionChangedEventArgs, "notifyCollectionChangedEventArgs");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(ReferenceEquals(sender, Nodes),
            "ReferenceEquals(sender, Nodes)");

        // Each action is turned into lists cast to Node. Move, and any other action, makes no
        // change to the back ends.
        switch (notifyCollectionChangedEventArgs.Action)
        {
            case NotifyCollectionChangedAction.Add:
                OnNodesAdded(System.Linq.Enumerable.Cast<Node>(notifyCollectionChangedEventArgs.NewItems));
                break;
            case NotifyCollectionChangedAction.Remove:
                OnNodesRemoved(System.Linq.Enumerable.Cast<Node>(notifyCollectionChangedEventArgs.OldItems));
                break;
            case NotifyCollectionChangedAction.Replace:
                OnNodesReplaced(System.Linq.Enumerable.Cast<Node>(notifyCollectionChangedEventArgs.OldItems),
                    System.Linq.Enumerable.Cast<Node>(notifyCollectionChangedEventArgs.NewItems));
                break;
            // A Reset carries no item lists, so every tracked child is detached and removed, and
            // then all current Nodes are added back.
            case NotifyCollectionChangedAction.Reset:
                OnNodesReset();
                break;
        }
    }

    private void OnAllNodesAdded()
    {
        List<Exception> exceptionList = null;
        OnNodesAddedInternal(Nodes, false, ref exceptionList);
        if (exceptionList != null)
        {
            ExceptionUtilities.CheckExceptions(exceptionList);
        }
    }

    private void OnAllNodesRemoved()
    {
        // Detaching first means later renames of removed children no longer reach this branch.
        DetachAllNodes();
        if (BranchBackEnd != null)
        {
            RemoveAllNodeBackEnds(BranchBackEnd);
        }
    }

    /// <summary>
    /// Handlers are attached even without a back end, so a child added before BranchBackEnd is set
    /// still has its renames tracked. Back ends are created only when BranchBackEnd is non-null.
    /// Root nodes, and nodes that are neither leaf nor branch, fail the preconditions.
    /// </summary>
    private void OnNodeAdded([NotNull] Node newNode, bool attach)
    {
        ContractUtils.RequiresNotNull(newNode, "newNode");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(newNode.IsLeaf || newNode.IsBranch,
            "newNode.IsLeaf || newNode.IsBranch");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(!newNode.IsRoot, "!newNode.IsRoot");

        if (attach)
            AttachNode(newNode);
        if (BranchBackEnd == null)
            return;
        var branch = newNode as BranchFrontEnd;
        if (branch != null)
            AddBranchBackEnd(branch);
        var leaf = newNode as LeafFrontEnd;
        if (leaf != null)
            AddLeafBackEnd(leaf);
    }

    private void OnNodesAdded([NotNull] IEnumerable<Node> newItems)
    {
        ContractUtils.RequiresNotNull(newItems, "newItems");
        List<Exception> exceptionList = null;
        OnNodesAddedInternal(newItems, true, ref exceptionList);
        if (exceptionList != null)
            ExceptionUtilities.CheckExceptions(exceptionList);
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private void OnNodesAddedInternal([NotNull] IEnumerable<Node> newItems, bool attach,
            [CanBeNull] ref List<Exception> exceptionList)
    {
        ContractUtils.RequiresNotNull(newItems, "newItems");
        // Each node is handled on its own. A COMException is added to the shared list and the loop
        // moves on, while any other exception type propagates at once.
        foreach (Node node in newItems)
        {
            try
            {
                OnNodeAdded(node, attach);
            }
            catch (COMException e)
            {
                // collect the exception and continue
                if (exceptionList == null)
                    exceptionList = new List<Exception>();
                exceptionList.Add(e);
            }
        }
    }

    /// <summary>
    /// Mirror of OnNodeAdded: the child is detached, and its back end is removed only if this
    /// branch created one for it.
    /// </summary>
    private void OnNodeRemoved([NotNull] Node oldNode, bool detach)
    {
        ContractUtils.RequiresNotNull(oldNode, "oldNode");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(oldNode.IsLeaf || oldNode.IsBranch,
            "oldNode.IsLeaf || oldNode.IsBranch");
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(!oldNode.IsRoot, "!oldNode.IsRoot");

        if (detach)
            DetachNode(oldNode);
        if (BranchBackEnd == null)
            return;
        var branch = oldNode as BranchFrontEnd;
        if ((branch != null) && _branchBackEndDictionary.ContainsKey(branch))
            RemoveBranchBackEnd(branch);
        var leaf = oldNode as LeafFrontEnd;
        if ((leaf != null) && _leafBackEndDictionary.ContainsKey(leaf))
            RemoveLeafBackEnd(leaf);
    }

    private void OnNodesRemoved([NotNull] IEnumerable<Node> oldItems)
    {
        ContractUtils.RequiresNotNull(oldItems, "oldItems");
        List<Exception> exceptionList = null;
        OnNodesRemovedInternal(oldItems, true, ref exceptionList);
        if (exceptionList != null)
            ExceptionUtilities.CheckExceptions(exceptionList);
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private void OnNodesRemovedInternal([NotNull] IEnumerable<Node> oldItems, bool detach, [CanBeNull] ref List<Exception> exceptionList)
    {
        ContractUtils.RequiresNotNull(oldItems, "oldItems");
        foreach (Node node in oldItems)
        {
            try
            {
                OnNodeRemoved(node, detach);
            }
            catch (COMException e)
            {
                // collect the exception and continue
                if (exceptionList == null)
                    exceptionList = new List<Exception>();
                exceptionList.Add(e);
            }
        }
    }

    /// <summary>
    /// Old items are removed before new ones are added, so a replacement with the same name finds
    /// the old back end already gone. Both phases share one exception list.
    /// </summary>
    private void OnNodesReplaced([NotNull] IEnumerable<Node> oldItems, [NotNull] IEnumerable<Node> newItems)
    {
        ContractUtils.RequiresNotNull(oldItems, "oldItems");
        ContractUtils.RequiresNotNull(newItems, "newItems");
        List<Exception> exceptionList = null;
        OnNodesRemovedInternal(oldItems, true, ref exceptionList);
        OnNodesAddedInternal(newItems, true, ref exceptionList);
        if (exceptionList != null)
            ExceptionUtilities.CheckExceptions(exceptionList);
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private void OnNodesReset()
    {
        List<Exception> exceptionList = null;
        try
        {
            OnAllNodesRemoved();
        }
        catch (COMException e)
        {
            exceptionList = new List<Exception> {e};
        }

        // attach is true because OnAllNodesRemoved has already detached the tracked children.
        OnNodesAddedInternal(Nodes, true, ref exceptionList);
        if (exceptionList != null)
        {
            ExceptionUtilities.CheckExceptions(exceptionList);
        }
    }

    /// <summary>
    /// Child back ends are released before the back end itself is cleared. Each child branch set to
    /// null clears its own subtree from the back end it held, and leaf children drop theirs. Both
    /// dictionaries are then emptied and branchBackEnd.RemoveAllNodes runs last. The loops walk
    /// copies of the key lists.
    /// </summary>
    private void RemoveAllNodeBackEnds([NotNull] IBranchBackEnd branchBackEnd)
    {
        ContractUtils.RequiresNotNull(branchBackEnd, "branchBackEnd");
        // The children let go of their back ends first (a branch child clears its own subtree).
        foreach (BranchFrontEnd branch in new List<BranchFrontEnd>(_branchBackEndDictionary.Keys))
            branch.BranchBackEnd = null;
        foreach (LeafFrontEnd leaf in new List<LeafFrontEnd>(_leafBackEndDictionary.Keys))
            leaf.LeafBackEnd = null;
        _branchBackEndDictionary.Clear();
        _leafBackEndDictionary.Clear();
        branchBackEnd.RemoveAllNodes();
    }

    /// <summary>
    /// Order matters. The dictionary entry and the child's back end go first, so the child removes
    /// its own subtree. Then this back end removes the branch under branch.Name, which must still
    /// be the name used when it was created.
    /// </summary>
    private void RemoveBranchBackEnd([NotNull] BranchFrontEnd branch)
    {
        ContractUtils.RequiresNotNull(branch, "branch");
        ContractUtils.RequiresNotNullState(BranchBackEnd, Resource1.BranchFrontEnd_RemoveBranchBackEnd_BranchBackEndNull);

        _branchBackEndDictionary.Remove(branch);
        branch.BranchBackEnd = null;
        BranchBackEnd.RemoveBranch(branch.Name);
    }

    /// <summary>
    /// Same order as RemoveBranchBackEnd, applied to a leaf.
    /// </summary>
    private void RemoveLeafBackEnd([NotNull] LeafFrontEnd leaf)
    {
        ContractUtils.RequiresNotNull(leaf, "leaf");
        ContractUtils.RequiresNotNullState(BranchBackEnd, Resource1.BranchFrontEnd_RemoveLeafBackEnd_BranchBackEndNull);

        _leafBackEndDictionary.Remove(leaf);
        leaf.LeafBackEnd = null;
        BranchBackEnd.RemoveLeaf(leaf.Name);
    }

    #endregion Private Instance Methods

    #region Debug

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        System.Diagnostics.Contracts.Contract.Invariant(_branchBackEndDictionary != null);
        System.Diagnostics.Contracts.Contract.Invariant(_leafBackEndDictionary != null);
    }

    #endregion Debug
}

}

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Code Contracts class for IBranchBackEnd. Its bodies only state that names passed in are non-null
/// and that AddBranch and AddLeaf return non-null back ends.
/// </summary>
[ContractClassFor(typeof(IBranchBackEnd))]
internal abstract class IBranchBackEndContract : IBranchBackEnd
{
    public IBranchBackEnd AddBranch(string name)
    {
        ContractUtils.RequiresNotNull(name, "name");
        ContractUtils.EnsuresNotNullResult<IBranchBackEnd>();
        return default(IBranchBackEnd);
    }

    public ILeafBackEnd AddLeaf(string name)
    {
        ContractUtils.RequiresNotNull(name, "name");
        ContractUtils.EnsuresNotNullResult<ILeafBackEnd>();
        return default(ILeafBackEnd);
    }

    public abstract void RemoveAllNodes();

    public void RemoveBranch(string name)
    {
        ContractUtils.RequiresNotNull(name, "name");
    }

    public void RemoveLeaf(string name)
    {
        ContractUtils.RequiresNotNull(name, "name");
    }

    public abstract void Dispose();
    public abstract string Name { get; }
}
}

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Contract class for ILeafBackEnd; it adds no conditions of its own.
/// </summary>
[ContractClassFor(typeof(ILeafBackEnd))]
internal abstract class IDALeafBackEndContract : ILeafBackEnd
{
    public abstract void Dispose();

    public abstract string Name { get; }
}

}

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Contract class for INodeBackEnd: Name must return a non-null string.
/// </summary>
[ContractClassFor(typeof(INodeBackEnd))]
internal abstract class INodeBackEndContract : INodeBackEnd
{
    #region INodeBackEnd Members

    public string Name
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }
    }
    public abstract void Dispose();
    #endregion INodeBackEnd Members

}

}

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Contract class for INode: DeclarationString and Name must return non-null strings.
/// </summary>
[ContractClassFor(typeof(INode))]
internal abstract class INodeContract : INode
{
    #region Public Instance Properties

    public string DeclarationString
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }
    }

    public abstract bool IsBranch { get; }

    public abstract bool IsLeaf { get; }

    public abstract bool IsRoot { get; }

    public string Name
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }
    }

    #endregion Public Instance Properties

}

}

namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// Contract class for IBranch: Nodes must return a non-null collection.
/// </summary>
[ContractClassFor(typeof(IBranch))]
internal abstract class IBranchContract : IBranch
{
    public NodeCollection Nodes
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<NodeCollection>();
            return default(NodeCollection);
        }
    }
}

}
