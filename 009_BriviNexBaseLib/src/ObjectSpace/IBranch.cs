/*
 * Gives read access to a branch's nodes through a collection that is annotated never to be null.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IBranch
{
    [NotNull]
    [InvalidValue((string)null, typeof(ArgumentNullException))]
    NodeCollection Nodes { get; }
}

}
