/*
 * Component base for types that implement IConnectivity. Both constructors end by calling the
 * virtual Construct, which runs InitializeComponent to create the private components container;
 * the container overload first adds the instance to the given container. GetService is virtual so
 * derived types supply services; CompositeConnectivity calls this base version as its fallback.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.Connectivity
{
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// A base class for connectivity-enabled components.
/// </summary>
///////////////////////////////////////////////////////////////////////////////
#region Attributes

[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[ToolboxItem(false)]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
[CLSCompliant(true)]
[ComVisible(false)]
[Designable]
#endregion
public class ConnectivityBase : Component, IConnectivity
{
    #region Construction and Destruction

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ConnectivityBase()
    {
        Construct();
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ConnectivityBase([NotNull] IContainer container)
    {
        #region Requires

        // A null container fails here, before the instance is added anywhere.
        ContractUtils.RequiresNotNull(container, "container");

        #endregion

        // The instance joins the container before Construct runs, so an exception in Construct
        // leaves it already in the container.
        container.Add(this);
        Construct();
    }

    #endregion

    #region Protected Methods

    // Called from base constructors, so an override runs before the derived constructor body; an
    // override that skips base.Construct leaves components null.
    protected virtual void Construct()
    {
        InitializeComponent();
    }

    #endregion

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
    [CanBeNull]
    public virtual object GetService([NotNull] Type serviceType)
    {
        return default(object);
    }

    #region Component Designer generated code

    // Holds the container created by InitializeComponent; it is disposed together with this
    // component.
    [CanBeNull]
    private IContainer components;

    protected override void Dispose(bool disposing)
    {
        // The null check covers a Construct override that never called InitializeComponent.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

    #endregion
}
}
