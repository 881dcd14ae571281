using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.ObjectSpace
{

/// <summary>
/// A collection of nodes (leaves and branches) in the object space.
/// </summary>
/// <remarks>
/// <para>
///    This collection contains nodes (leaves and/or branches), that represent leaves and/or other branches.
/// </para>
/// </remarks>
[Description("A collection of nodes (leaves and branches) in the object space.")]
[TypeConverter(typeof(NodeCollectionConverter))]
[Designable]
[Editor("BriviNex.BaseLib.Design.NodeCollectionEditor, BriviNex.BaseLibDesign", typeof(System.Drawing.Design.UITypeEditor))]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[ComVisible(false), CLSCompliant(true)]
public class NodeCollection : ObservableKeyedCollection<KeyValuePair<string, bool>, Node>, ISupportInitialize
{

    /// <summary>
    /// Initializes a new instance of the <see cref="NodeCollection"/> class.
    /// </summary>
    public NodeCollection()
        : this(null)
    {
    }

    /// <summary>
    /// Uses the base collection's default comparer; owner may be null for a free-standing
    /// collection.
    /// </summary>
    public NodeCollection([CanBeNull] Node owner)
    {
        this.Owner = owner;
    }

    public NodeCollection([CanBeNull] Node owner, int dictionaryCreationThreshold)
        : base(DefaultComparer, dictionaryCreationThreshold)
    {
        this.Owner = owner;
    }

    /// <summary>
    /// Gets the number of branches in this node collection.
    /// </summary>
    [DefaultValue(0)]
    [Description("The number of branches in this node collection.")]
    public int BranchCount
    {
        // Counts by walking every node, so the cost grows with the collection size.
        get { return this.Count(node => node.IsBranch); }
    }

    [Browsable(false)]
    [NotNull]
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    public new IEqualityComparer<KeyValuePair<string, bool>> Comparer
    {
        // Hides the base property only to add designer and nullability attributes; the value is
        // unchanged.
        get { return base.Comparer; }
    }

    /// <summary>
    /// Gets the number of leaves in this node collection.
    /// </summary>
    [DefaultValue(0)]
    [Description("The number of leaves in this node collection.")]
    public int LeafCount
    {
        get { return this.Count(node => node.IsLeaf); }
    }

    [Browsable(false)]
    [CanBeNull]
    [DefaultValue((string) null)]
    public Node Owner
    {
        get;
        private set;
    }

    [NotNull]
    private static IEqualityComparer<KeyValuePair<string, bool>> DefaultComparer
    {
        // Keys compare by both name and branch flag with case-sensitive string equality, so "A"
        // and "a" are distinct keys.
        get { return EqualityComparer<KeyValuePair<string, bool>>.Default; }
    }

    public override string ToString()
    {
        // For example, three leaves and two branches give "(3 leaves, 2 branches)".
        return string.Format(CultureInfo.CurrentCulture, "({0} leaves, {1} branches)", this.LeafCount, this.BranchCount);
    }

    #region ISupportInitialize Members

    /// <summary>
    /// Locks the owner for the duration of a batch initialization; calls must pair with EndInit,
    /// and a collection without an owner does nothing.
    /// </summary>
    public void BeginInit()
    {
        if ( this.Owner != null )
        {
            this.Owner.Lock();
        }
    }

    public void EndInit()
    {
        if ( this.Owner != null )
        {
            this.Owner.Unlock();
        }
    }

    #endregion

    /// <summary>
    /// Extracts the key from the specified element.
    /// </summary>
    /// <param name="item">The element from which to extract the key.</param>
    /// <returns>The key for the specified element.</returns>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    protected override KeyValuePair<string, bool> GetKeyForItem([NotNull] Node item)
    {
        // The key pairs the name with whether the node is a branch, so a leaf and a branch may
        // share one name, but two leaves may not.
        return new KeyValuePair<string, bool>(item.Name, item is Branch);
    }

    protected bool ShouldSerializeComparer([NotNull] IComponent component)
    {
        Requires.NotNull(component, nameof(component));

        // The comparer is written out only when it differs from the default one.
        return !(Equals(this.Comparer, DefaultComparer));
    }
}

}
