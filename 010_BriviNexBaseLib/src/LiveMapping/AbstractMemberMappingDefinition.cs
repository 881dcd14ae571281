/*
 * Describes how one member of a type takes part in mapping: its name, its mapping tags, an
 * optional meta-member attribute, and the type mapping definition of the member's data type.
 * AbstractTypeMappingDefinition.LoadFromType creates one instance per member and calls
 * ShouldLoadFromMemberInfo. It calls LoadFromMemberInfo only when that returns true. Name is fixed
 * at construction, while the other properties stay settable.
 */
namespace BriviNex.BaseLib.LiveMapping;

#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

[ComVisible(false)]
[CLSCompliant(true)]
public abstract class AbstractMemberMappingDefinition
{
    #region Construction

    /// <summary>
    /// MappingTags starts as an empty list so LoadFromMemberInfo can append to it straight away.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected AbstractMemberMappingDefinition([NotNull] string name)
    {
        ContractUtils.RequiresNotNull(name, nameof(name));
        MappingTags = new List<string>();
        Name = name;
    }

    #endregion

    #region Public instance properties

    /// <summary>
    /// The setter lets callers swap the whole list. The invariant requires it never to become null.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public List<string> MappingTags { get; set; }

    /// <summary>
    /// This stays null when the member carries no MetaMemberAttribute.
    /// </summary>
    [CanBeNull]
    public MetaMemberAttribute MetaMemberAttribute { get; set; }

    [NotNull]
    public string Name { get; private set; }

    [CanBeNull]
    public AbstractTypeMappingDefinition TypeMappingDefinition { get; set; }

    #endregion

    #region Public instance methods

    /// <summary>
    /// Reads the mapping data of the member: the type mapping definition of its data type, its mapping tags and
    /// its meta-member attribute.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public virtual void LoadFromMemberInfo([NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingProvider mappingProvider)
    {
        ContractUtils.RequiresNotNull(memberInfo, nameof(memberInfo));
        ContractUtils.RequiresNotNull(mappingProvider, nameof(mappingProvider));

        // A null data type leaves TypeMappingDefinition as it was instead of resetting it.
        Type memberDataType = AbstractMappingProvider.GetMemberDataType(memberInfo);
        if (memberDataType != null)
            TypeMappingDefinition = mappingProvider.GetTypeMappingDefinition(memberDataType);
        // AddRange appends, so loading the same member twice duplicates every tag. The true
        // argument also collects tags inherited from overridden members.
        MappingTags.AddRange(memberInfo.GetCustomAttributes<MappingTagAttribute>(true).Select(attribute => attribute.Tag));
        // Returns null when the attribute is absent. If more than one is found, Reflection throws
        // AmbiguousMatchException.
        MetaMemberAttribute = memberInfo.GetCustomAttribute<MetaMemberAttribute>(true);
    }

    /// <summary>
    /// The base loads members that have a mapping tag or a meta-member attribute.
    /// </summary>
    public virtual bool ShouldLoadFromMemberInfo([NotNull] MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, nameof(memberInfo));

        // For example, a property carrying only a MappingTagAttribute on its base declaration
        // still qualifies, because inherited attributes are searched.
        return Attribute.IsDefined(memberInfo, typeof(MappingTagAttribute), true)
            || Attribute.IsDefined(memberInfo, typeof(MetaMemberAttribute), true);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// These invariants hold for all instances checked by Code Contracts.
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    // ReSharper disable once UnusedMember.Local
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private void ObjectInvariant()
    {
        Contract.Invariant(MappingTags != null);
        Contract.Invariant(Name != null);
    }

    #endregion
}
