namespace BriviNex.BaseLib.LiveBinding
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Diagnostics.Contracts;
  using System.Runtime.InteropServices;

  using JetBrains.Annotations;

  using BriviNex.BaseLib.ComponentModel;
  using BriviNex.BaseLib.Testing;

  /// <summary>
  /// Defines a standard interface for an object that live-binds a value target to some other source (such as to an abstract point to an OPC server item).
  /// </summary>
  [CLSCompliant(true), ComVisible(false)]
  [ContractClass(typeof(IAbstractBindingContract))]
  public interface IAbstractBinding
  {
    /// <summary>
    /// Gets the value target, the object holding value that gets data pushed to.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    ValueTarget ValueTarget { get; }

    /// <summary>
    /// Returns a description of how the source maps onto the target; never null. Kept as a method
    /// despite the analysis rule, as each call builds a new string.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [NotNull]
    string GetMappingDescription();

    /// <summary>
    /// Returns a description of the bound source; never null.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [NotNull]
    string GetSourceDescription();

    /// <summary>
    /// Returns a description of the value target; never null.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [NotNull]
    string GetTargetDescription();
  }
}
