/*
 * Code Contracts class for AbstractLinkingTarget: the checks in its overrides are preconditions
 * that every derived GetValue and SetValue inherits, so neither may be called with a null data
 * type.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.ComponentModel.Linking
{

// ReSharper disable CSharpWarnings::CS1591

[ContractClassFor(typeof(AbstractLinkingTarget))]
internal abstract class AbstractLinkingTargetContract : AbstractLinkingTarget
{
  [CanBeNull]
  public override object GetValue([NotNull] Type dataType)
  {
      ContractUtils.RequiresNotNull(dataType, "dataType");
      return default(object);
  }

  public override void SetValue([NotNull] Type dataType, [CanBeNull] object value)
  {
      ContractUtils.RequiresNotNull(dataType, "dataType");
  }
}

}
