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
using BriviNex.BaseLib.Testing;

#endregion

[ComVisible(false)]
[CLSCompliant(true)]
public abstract class AbstractMemberMappingDefinition
{
    #region Construction

    /// <summary>
    /// Only name is checked here; Name and MappingTags are not assigned in this constructor, while
    /// the invariant requires both to be non-null.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected AbstractMemberMappingDefinition([NotNull] string name)
    {
        ContractUtils.RequiresNotNull(name, nameof(name));
    }

    #endregion

    #region Public instance properties

    /// <summary>
    /// Settable list; the invariant requires that null is never left assigned.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public List<string> MappingTags { get; set; }

    [CanBeNull]
    public MetaMemberAttribute MetaMemberAttribute { get; set; }

    [NotNull]
    public string Name { get; private set; }

    [CanBeNull]
    public AbstractTypeMappingDefinition TypeMappingDefinition { get; set; }

    #endregion

    #region Public instance methods

    /// <summary>
    /// Override to read mapping data from a member; the base only checks its arguments.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public virtual void LoadFromMemberInfo([NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingProvider mappingProvider)
    {
        ContractUtils.RequiresNotNull(memberInfo, nameof(memberInfo));
        ContractUtils.RequiresNotNull(mappingProvider, nameof(mappingProvider));
    }

    /// <summary>
    /// The base answers false for any non-null member, so a subclass must override this to take
    /// part in loading.
    /// </summary>
    public virtual bool ShouldLoadFromMemberInfo([NotNull] MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, nameof(memberInfo));

        return false;
    }

    #endregion

    #region Private methods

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
