/*
 * Declares the contract of a live binding provider: an Online switch, the binding types it can
 * create, creating a binding from such a type, and binding, unbinding and checking an
 * IAbstractBinding.
 */
namespace BriviNex.BaseLib.LiveBinding
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Diagnostics.Contracts;
  using System.Runtime.InteropServices;

  using JetBrains.Annotations;

  /// <summary>
  /// Defines a standard interface for an abstract live binding provider.
  /// </summary>
  [CLSCompliant(true), ComVisible(false)]
  [ContractClass(typeof(IBindingProviderContract))]
  public interface IBindingProvider
  {
    [Description("Determines whether the binding provider is online, i.e. capable of communicating with the "
      + "targets.")]
    bool Online { get; set; }

    void Bind([NotNull] IAbstractBinding binding);

    /// <summary>
    /// Takes the binding type as a runtime value, so a caller can pass one picked from the sequence
    /// GetBindingTypes returns.
    /// </summary>
    [NotNull]
    IAbstractBinding CreateBinding([NotNull] System.Type bindingType);

    [NotNull]
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    System.Collections.Generic.IEnumerable<System.Type> GetBindingTypes();

    bool IsBound([NotNull] IAbstractBinding binding);

    void Unbind([NotNull] IAbstractBinding binding);
  }
}
