/*
 * Holds the nodes under an optional owner Node, keyed by name together with whether the node is a
 * Branch, so a branch and a non-branch node with the same name get distinct keys.
 * ISupportInitialize brackets batch loading: BeginInit locks the owner and EndInit unlocks it, so
 * the two calls must be paired. NodeCollectionConverter displays this collection through ToString
 * as a count of leaves and branches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


#pragma warning disable 0618


namespace BriviNex.BaseLib.ObjectSpace
{

///////////////////////////////////////////////////////////////////////////////////////////////
/// Types
///////////////////////////////////////////////////////////////////////////////////////////////

[Designable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(NodeCollectionConverter))]
[CLSCompliant(true)]
[ComVisible(false)]
[Description("A collection of nodes (leaves and branches) in the object space.")]
[Editor("BriviNex.BaseLib.Design.NodeCollectionEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
public partial class NodeCollection : ObservableKeyedCollection<KeyValuePair<string, bool>, Node>, ISupportInitialize
{

#region Constructors

/// <summary>
/// Chains to the owner overload with no owner, so BeginInit and EndInit do nothing on such a
/// collection.
/// </summary>
public NodeCollection()
: this(null)
{
}



public NodeCollection([CanBeNull] Node owner)
{
	// Owner can only be set by the constructors because its setter is private.
	Owner = owner;
}



public NodeCollection([CanBeNull] Node owner, int dictionaryCreationThreshold)
: base(DefaultComparer, dictionaryCreationThreshold)
{
	// Unlike the other constructors, this one passes DefaultComparer and the threshold explicitly
	// to the base.
	Owner = owner;
}

#endregion

#region Properties

// Must be type of IEqualityComparer<KeyValuePair<string,bool>> for serialization of base class to work

[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
[Browsable(false)]
[NotNull]
public new IEqualityComparer<KeyValuePair<string, bool>> Comparer
{
	[System.Diagnostics.Contracts.Pure]
	get
	{
		ContractUtils.EnsuresNotNullResult<IEqualityComparer<KeyValuePair<string, bool>>>();
		return base.Comparer;
	}
}



[CanBeNull]
[Browsable(false)]
[DefaultValue(null)]
public Node Owner
{
	[System.Diagnostics.Contracts.Pure]
	get; private set;
}



// Must be type of IEqualityComparer<KeyValuePair<string,bool>> for serialization of base class to work

[NotNull]
private static IEqualityComparer<KeyValuePair<string,bool>> DefaultComparer
{
	[System.Diagnostics.Contracts.Pure]
	get
	{
		ContractUtils.EnsuresNotNullResult<IEqualityComparer<KeyValuePair<string,bool>>>();
		// Keys compare by both name and branch flag, case-sensitively.
		return EqualityComparer<KeyValuePair<string,bool>>.Default;
	}
}

#endregion

#region Methods

public override string ToString()
{
	// For example, 3 leaves and 2 branches give "(3 leaves, 2 branches)", formatted with the
	// current culture.
	return string.Format(System.Globalization.CultureInfo.CurrentCulture,
		"({0} leaves, {1} branches)", LeafCount, BranchCount);
}

#endregion

#region ISupportInitialize Members

public void BeginInit()
{
	// Without an owner there is nothing to lock, so initialization is a no-op.
	if (Owner != null)
	{
		Owner.Lock();
	}
}

public void EndInit()
{
	if (Owner != null)
	{
		// Must follow a matching BeginInit so the owner's Lock and Unlock calls stay balanced.
		Owner.Unlock();
	}
}

#endregion

#region ObservableKeyedCollection<Node> methods

[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires",
	MessageId = "0#")]
protected override KeyValuePair<string, bool> GetKeyForItem([NotNull] Node item)
{
	// The key pairs Name with the Branch test; e.g. a Branch named "x" keys as ("x", true) and any
	// other node named "x" as ("x", false).
	return new KeyValuePair<string, bool>(item.Name, item is Branch);
}

#endregion

#region ShouldSerialize methods

protected bool ShouldSerializeComparer([NotNull] IComponent component)
{
	ContractUtils.RequiresNotNull(component, "component");
	// Returns true only when Comparer differs from the default equality comparer, which keeps the
	// default comparer out of serialized output; component is only checked for null.
	return !Equals(Comparer, DefaultComparer);
}

#endregion

}
}
