/*
 * Describes a node in the object space by its name and declaration string, with three flags
 * telling whether it is a branch, a leaf or the root.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{

[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
public interface INode
{
    [NotNull]
    [InvalidValue((string)null, typeof(ArgumentNullException))]
    string DeclarationString { get; }

    bool IsBranch { get; }
    bool IsLeaf { get; }
    bool IsRoot { get; }

    [NotNull]
    [InvalidValue((string)null, typeof(ArgumentNullException))]
    string Name { get; }
}

}
