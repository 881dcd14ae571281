/*
 * Sets the minimal back-end contract for a node: a non-null name, plus disposal through
 * IDisposable.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{

[System.CLSCompliant(true)]
[System.Runtime.InteropServices.ComVisible(false)]
public interface INodeBackEnd : IDisposable
{
    [NotNull]
    [InvalidValue((string)null, typeof(ArgumentNullException))]
    string Name { get; }
}

}
