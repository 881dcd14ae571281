/*
 * Builds a type's declarative mapping definition: the provider creates an empty definition, which
 * decides whether the type can be mapped and, if so, loads itself from the type.
 */
using JetBrains.Annotations;
using System;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveMapping
{

internal static class MappingDefinitionStore
{
    [CanBeNull]
    public static AbstractTypeMappingDefinition LoadTypeMappingDefinition([NotNull] Type type, [NotNull] AbstractMappingProvider mappingProvider)
    {
        ContractUtils.RequiresNotNull(type, "type");
        ContractUtils.RequiresNotNull(mappingProvider, "mappingProvider");

        AbstractTypeMappingDefinition typeMappingDefinition = mappingProvider.NewTypeMappingDefinition();
        // GetTypeMappingDefinition caches a null result too, so the type is not checked again.
        if (!typeMappingDefinition.ShouldLoadFromType(type))
            return null;
        typeMappingDefinition.LoadFromType(type, mappingProvider);
        return typeMappingDefinition;
    }
}

}
