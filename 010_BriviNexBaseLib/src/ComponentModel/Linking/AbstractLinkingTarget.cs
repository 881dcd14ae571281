using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.ComponentModel.Linking
{

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Represents an abstract linking target.
/// </summary>
////////////////////////////////////////////////////////////////////////////////
[ContractClass(typeof(AbstractLinkingTargetContract))]
[ComVisible(false)]
[CLSCompliant(true)]
[Designable]
public abstract class AbstractLinkingTarget
{
  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// When implemented in a derived class, reads the specified value from the target.
  /// </summary>
  /// <param name="dataType">Type of the data to read from the target.</param>
  /// <returns>
  /// The value read.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  public abstract object GetValue([NotNull] Type dataType);

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// When implemented in a derived class, writes the specified value to the target.
  /// </summary>
  /// <param name="dataType">Type of the data to write to the target.</param>
  /// <param name="value">The value to write.</param>
  ////////////////////////////////////////////////////////////////////////////////
  public abstract void SetValue([NotNull] Type dataType, [CanBeNull] object value);
}

}
