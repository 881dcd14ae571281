/*
 * Marks a node as a leaf: IsLeaf is overridden to return true, and otherwise Leaf adds nothing to
 * Node.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.ObjectSpace
{

[CLSCompliant(true)]
[ToolboxItem(false)]
[ComVisible(false)]
[Designable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class Leaf : Node, ILeaf
{
    public Leaf()
        : this("")
    {
    }

    /// <summary>
    /// Protected, so outside code builds a leaf only through the parameterless constructor, which
    /// passes an empty name.
    /// </summary>
    protected Leaf([NotNull] string name) : 
            base(name)
    {
        ContractUtils.RequiresNotNull(name, "name");
    }

    #region Public Instance Properties

    [DefaultValue(true)]
    public override bool IsLeaf
    {
        get
        {
            return true;
        }
    }

    #endregion Public Instance Properties

}

}
