/*
 * Collects member mapping definitions for a type. LoadFromType walks the type's members selected
 * by the provider's binding flags and drops those whose member kind falls outside the provider's
 * MemberTypes mask. It then makes a definition for each remaining member through the abstract
 * factory and keeps only those that agree to load. The kept definitions are exposed through
 * MemberMappingDefinitionList. The contract class requires the factory to take a non-null name and
 * return a non-null definition.
 */
namespace BriviNex.BaseLib.LiveMapping;

#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

[CLSCompliant(true)]
[ComVisible(false)]
[ContractClass(typeof(AbstractTypeMappingDefinitionContract))]
public abstract class AbstractTypeMappingDefinition
{
    #region Protected constructor

    protected AbstractTypeMappingDefinition()
    {
    }

    #endregion

    #region Public instance methods

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public virtual void LoadFromType([NotNull] Type type, [NotNull] AbstractMappingProvider mappingProvider)
    {
        ContractUtils.RequiresNotNull(type, nameof(type));
        ContractUtils.RequiresNotNull(mappingProvider, nameof(mappingProvider));

        // Every call appends to the same list, so loading twice duplicates definitions. For
        // example, with MemberTypes set to Property, a field member gives Field & Property = 0 and
        // is skipped.
        foreach (MemberInfo memberInfo in type.GetMembers(mappingProvider.MemberBindingFlags))
        {
            // Skip members that do not fit the filter set by the mapping provider.
            if ((memberInfo.MemberType & mappingProvider.MemberTypes) == 0)
                continue;
            // A definition is created before the member is tested. A member that declines is
            // discarded and never added.
            AbstractMemberMappingDefinition memberMappingDefinition = NewMemberMappingDefinition(memberInfo.Name);
            if (!memberMappingDefinition.ShouldLoadFromMemberInfo(memberInfo))
                continue;
            memberMappingDefinition.LoadFromMemberInfo(memberInfo, mappingProvider);
            _memberMappingDefinitionList.Add(memberMappingDefinition);
        }
    }

    /// <summary>
    /// The base declines every type. Subclasses override this to opt types in.
    /// </summary>
    public virtual bool ShouldLoadFromType([NotNull] Type type)
    {
        ContractUtils.RequiresNotNull(type, nameof(type));

        return false;
    }

    /// <summary>
    /// Gets the member mapping definitions loaded from the type.
    /// </summary>
    [NotNull]
    public IEnumerable<AbstractMemberMappingDefinition> MemberMappingDefinitionList
    {
        // This is the internal list itself rather than a copy, so later loads show up through it.
        get { return _memberMappingDefinitionList; }
    }

    #endregion

    #region Protected methods (factory methods)

    /// <summary>
    /// Each call must produce a new definition bound to the given member name.
    /// </summary>
    [NotNull]
    protected abstract AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] string name);

    #endregion

    #region Private fields

    [NotNull]
    private readonly List<AbstractMemberMappingDefinition> _memberMappingDefinitionList = new();

    #endregion
}

/// <summary>
/// Code Contracts reads the checks in this body and applies them to every override. The null return
/// only satisfies the compiler.
/// </summary>
[ContractClassFor(typeof(AbstractTypeMappingDefinition))]
// ReSharper disable once UnusedType.Global
internal abstract class AbstractTypeMappingDefinitionContract : AbstractTypeMappingDefinition
{
    #region Protected methods (factory methods)

    [NotNull]
    protected override AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] string name)
    {
        ContractUtils.RequiresNotNull(name, nameof(name));
        ContractUtils.EnsuresNotNullResult<AbstractMemberMappingDefinition>();

        return null;
    }
    #endregion
}
