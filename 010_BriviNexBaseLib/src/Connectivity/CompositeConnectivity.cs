/*
 * Component that gathers constituent IConnectivity objects inside a CompositeServiceProvider built
 * with InterfaceCompositorFactory.Instance. Add, Remove and SetIsIncluded change membership, while
 * GetIsIncluded, Connectivities and both enumerators read it. GetService asks the composite
 * provider first and falls back to ConnectivityBase. As an extender provider it adds an IsIncluded
 * property to other IConnectivity components, which is backed by the same membership.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.BaseLib.Connectivity
{
#region Attributes

[ToolboxItem("BriviNex.BaseLib.Toolbox.ConnectivityBaseToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ToolboxBitmap(typeof(CompositeConnectivity))]
[DesignerCategory("Component")]
[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_connectivities")]
[ComVisible(false)]
[Description("Provides connectivity composed of other (constituent) connectivities.")]
[CLSCompliant(true)]
[DisplayName("Composite")]
[ProvideProperty("IsIncluded", typeof(IConnectivity))]
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Provides connectivity composed of other (constituent) connectivities.
/// </summary>
///
/// <remarks>
/// This component allows several <i>constituent connectivities</i> to be directly used as one connectivity.
/// Both powerful design-time support and a flexible run-time API are supported.
/// </remarks>
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]

#endregion
public class CompositeConnectivity : ConnectivityBase, IEnumerable<IConnectivity>, IExtenderProvider
{
    #region Construction and Destruction

    /// <summary>
    /// Created with the instance and never reassigned; every member reads or changes membership
    /// through this one provider, and the object invariant checks that it is non-null.
    /// </summary>
    [NotNull]
    private readonly CompositeServiceProvider _compositeServiceProvider =
        new CompositeServiceProvider(InterfaceCompositorFactory.Instance);

    #endregion

    #region Public Properties

    [Editor("System.ComponentModel.Design.CollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
    [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_connectivities")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The constituent connectivities of this composite connectivity.")]
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Connectivities")]
    public IEnumerable<IConnectivity> Connectivities
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<IConnectivity>>();
            // ToList copies the members, so each get returns a new snapshot that later Add or
            // Remove calls leave untouched.
            return _compositeServiceProvider.Cast<IConnectivity>().ToList();
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns whatever the provider's Add returns; this class adds no meaning of its own to the
    /// bool.
    /// </summary>
    public bool Add([NotNull] IConnectivity connectivity)
    {
        #region Requires

        ContractUtils.RequiresNotNull(connectivity, "connectivity");

        #endregion

        return _compositeServiceProvider.Add(connectivity);
    }

    [Description("The single binding defined for the component.")]
    [DefaultValue(false)]
    [Category("Composition")]
    public bool GetIsIncluded([NotNull] IConnectivity connectivity)
    {
        #region Requires

        ContractUtils.RequiresNotNull(connectivity, "connectivity");

        #endregion

        // Inclusion is plain membership in the provider.
        return _compositeServiceProvider.Contains(connectivity);
    }

    public bool Remove([NotNull] IConnectivity connectivity)
    {
        #region Requires

        ContractUtils.RequiresNotNull(connectivity, "connectivity");

        #endregion

        return _compositeServiceProvider.Remove(connectivity);
    }

    [Category("Composition")]
    public void SetIsIncluded([NotNull] IConnectivity connectivity, bool value)
    {
        #region Requires

        ContractUtils.RequiresNotNull(connectivity, "connectivity");

        #endregion

        // True adds and false removes; the bool each call returns is discarded, so setting the
        // current state again is not reported.
        if (value)
            Add(connectivity);
        else
            Remove(connectivity);
    }

    #endregion

    #region Public Methods Serving As Extensions

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    public override object GetService(Type serviceType)
    {
        // A service found among the constituents takes precedence over anything the base class
        // offers.
        object service = ((IServiceProvider)_compositeServiceProvider).GetService(serviceType);
        if (service != null)
            return service;

        // Reached only when the composite provider yields null for this type.
        return base.GetService(serviceType);
    }

    #endregion

    #region IEnumerable Members

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        // The non-generic enumerator passes the provider's items through as they are, while the
        // generic one below casts each to IConnectivity as it goes.
        return ((IEnumerable)_compositeServiceProvider).GetEnumerator();
    }

    #endregion

    #region IEnumerable<IConnectivity> Members

    IEnumerator<IConnectivity> IEnumerable<IConnectivity>.GetEnumerator()
    {
        return _compositeServiceProvider.Cast<IConnectivity>().GetEnumerator();
    }

    #endregion

    #region IExtenderProvider Members

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether or not the component can extend the properties of the <i>extendee</i> argument.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    public bool CanExtend([NotNull] object extendee)
    {
        #region Requires

        PublicNoContract.RequiresNotNull(extendee, "extendee");

        #endregion

        // Only IConnectivity objects are extended, and never this composite itself, so it cannot
        // be offered for inclusion in itself.
        bool result = (extendee is IConnectivity);
        result &= !ReferenceEquals(extendee, this);
        return result;
    }

    #endregion

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Connectivities")]
    protected bool ShouldSerializeConnectivities()
    {
        // Only a non-empty collection is serialized.
        return Connectivities.Any();
    }

    #region Object Invariant

    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // All members dereference the provider without checks, which this invariant states.
        System.Diagnostics.Contracts.Contract.Invariant(_compositeServiceProvider != null);
    }

    #endregion
}
}
