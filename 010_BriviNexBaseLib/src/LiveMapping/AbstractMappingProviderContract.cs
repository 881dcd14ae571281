/*
 * Code Contracts class for AbstractMappingProvider: it requires every provider's
 * CreateMappingContext and NewTypeMappingDefinition to return a non-null object.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveMapping
{

// ReSharper disable CSharpWarnings::CS1591

[ContractClassFor(typeof(AbstractMappingProvider))]
internal abstract class AbstractMappingProviderContract : AbstractMappingProvider
{
  [NotNull]
  public override AbstractMappingContext CreateMappingContext([CanBeNull] AbstractMappingContext mappingContextTemplate)
  {
      // MapType, MapMember and MapThroughMember set ParentMapping on the new context straight
      // away, so a null context would fail there.
      ContractUtils.EnsuresNotNullResult<AbstractMappingContext>();
      return default(AbstractMappingContext);
  }

  [NotNull]
  public override AbstractTypeMappingDefinition NewTypeMappingDefinition()
  {
      // LoadTypeMappingDefinition calls ShouldLoadFromType on this result without a null check.
      ContractUtils.EnsuresNotNullResult<AbstractTypeMappingDefinition>();
      return default(AbstractTypeMappingDefinition);
  }
}

}
