using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveMapping
{

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Represents an abstract mapping source.
/// </summary>
/// <seealso cref="MappingSource"/>
////////////////////////////////////////////////////////////////////////////////
[ComVisible(false)]
[Designable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CLSCompliant(true)]
public abstract class AbstractMappingSource
{
  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// The list of mappings.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly HashSet<AbstractMapping> _mappings = new HashSet<AbstractMapping>();

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets a value indicating whether there are any mappings present.
  /// </summary>
  /// <value>
  /// <c>true</c> if there are mappings; otherwise, <c>false</c>.
  /// </value>
  ////////////////////////////////////////////////////////////////////////////////
  [Description("Determines whether there are any mappings associated with this mapping source.")]
  [DefaultValue(false)]
  public bool HasMappings
  {
      // True as soon as a single mapping is held; the set ignores duplicates, so adding the same
      // mapping twice still counts as one.
      get { return _mappings.Count != 0; }
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets an enumerable over the mappings defined in this mapping source.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  protected IEnumerable<AbstractMapping> Mappings
  {
      get
      {
          // Derived classes can rely on a non-null sequence, which may be empty when no mappings
          // exist.
          ContractUtils.EnsuresNotNullResult<IEnumerable<AbstractMapping>>();
          return _mappings;
      }
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Adds the specified mapping to this mapping source.
  /// </summary>
  /// <param name="mapping">The mapping.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  internal void AddMapping([NotNull] AbstractMapping mapping)
  {
      // Mappings are kept in a hash set, so adding one already present leaves the source
      // unchanged.
      ContractUtils.RequiresNotNull(mapping, "mapping");
      _mappings.Add(mapping);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Removes the specified mapping from this mapping source.
  /// </summary>
  /// <param name="mapping">The mapping.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  internal void RemoveMapping([NotNull] AbstractMapping mapping)
  {
      // Removing a mapping that is not held is expected to leave the set as it is rather than
      // fail.
      ContractUtils.RequiresNotNull(mapping, "mapping");
      _mappings.Remove(mapping);
  }

  /// <summary>
  /// The backing set is readonly and created with the instance, so the invariant always holds.
  /// </summary>
  [ContractInvariantMethod]
  [UsedImplicitly]
  [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
  private void ObjectInvariant()
  {
      Contract.Invariant(_mappings != null);
  }

}

}
