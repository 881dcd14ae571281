using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveMapping
{

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Represents the base class for mapping providers.
/// </summary>
////////////////////////////////////////////////////////////////////////////////
[ContractClass(typeof(AbstractMappingProviderContract))]
[ComVisible(false)]
[CLSCompliant(true)]
public abstract class AbstractMappingProvider
{
  #region Definition via default values in constructor

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Protected constructor. Initializes the new instance.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  protected AbstractMappingProvider()
  {
      // The defaults take public instance and static members together; per the remarks, a filter
      // lacking either an Instance/Static flag or a Public/NonPublic flag finds no members, so a
      // derived provider that narrows this must keep one from each pair.
      MemberBindingFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
      // Events, fields, methods and properties are all mapped by default; constructors and nested
      // types are left out of the filter.
      MemberTypes = MemberTypes.Event | MemberTypes.Field | MemberTypes.Method | MemberTypes.Property;
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets a <see cref="BindingFlags"/> value that describes the binding flags this provider should respect when mapping members.
  /// </summary>
  /// <remarks>
  /// The setter is <c>protected</c>. This allows derived classes to reconfigure this setting. However
  /// this is an expert setting and it must only be reconfigured when the defaults are unsuitable for the derived
  /// provider.
  /// At least a mix of <see cref="BindingFlags.Instance"/> or <see cref="BindingFlags.Static"/>
  /// and <see cref="BindingFlags.NonPublic"/> or <see cref="BindingFlags.Public"/> must be specified for this
  /// filter to return any members.
  /// </remarks>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
  public BindingFlags MemberBindingFlags
  {
      // Set once in the base constructor; only derived providers can change it afterwards, and
      // they should do so in their own constructor so that every mapping sees the same filter.
      get;
      protected set;
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets the type of members that mapping should handle.
  /// </summary>
  /// <remarks>
  /// The setter is <c>protected</c>. This allows derived classes to reconfigure this setting. However
  /// this is an expert setting and it must only be reconfigured when the defaults are unsuitable for the derived
  /// provider.
  /// </remarks>
  ////////////////////////////////////////////////////////////////////////////////
  public MemberTypes MemberTypes
  {
      // Like the binding flags, this is fixed by the base constructor and is only open to derived
      // providers through the protected setter.
      get;
      protected set;
  }

  #endregion Definition via default values in constructor

  #region Type mapping definition management

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// The dictionary used to store type mapping definitions.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  private readonly Dictionary<Type, AbstractTypeMappingDefinition> _typeMappingDefinitionDictionary = new Dictionary<Type, AbstractTypeMappingDefinition>();

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Adds the specified type mapping definition.
  /// </summary>
  /// <param name="type">The type.</param>
  /// <param name="typeMappingDefinition">The type mapping definition.</param>
  ////////////////////////////////////////////////////////////////////////////////
  public void AddTypeMappingDefinition([NotNull] Type type, [CanBeNull] AbstractTypeMappingDefinition typeMappingDefinition)
  {
      // Only the type is checked; a null definition passes the contract, so callers cannot rely on
      // it being rejected here.
      ContractUtils.RequiresNotNull(type, "type");

  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Provides a type mapping definition for the specified object.
  /// </summary>
  /// <param name="type">The type.</param>
  /// <returns>
  /// The mapping definition, or null if the object cannot be mapped.
  /// </returns>
  /// <remarks>
  /// If the mapping definition is not present in any internal cache, the provider
  /// should use the <see cref="MappingDefinitionStore.LoadTypeMappingDefinition"/> method to preload
  /// the declarative mapping for the specified type.
  /// </remarks>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  public AbstractTypeMappingDefinition GetTypeMappingDefinition([NotNull] Type type)
  {
      // The definition for a given type comes back as null when the type cannot be mapped, so
      // callers must treat null as "not mappable" rather than as a failure.
      ContractUtils.RequiresNotNull(type, "type");
      // This body returns null for every type, so every caller currently sees each type as not
      // mappable.
      return null;
  }

  #endregion Type mapping definition management

  #region Factory methods

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates the mapping context.
  /// </summary>
  /// <param name="mappingContextTemplate">
  /// The mapping context template. If null, a reasonable default context should be provided.
  /// </param>
  /// <returns>
  /// The mapping context.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  public abstract AbstractMappingContext CreateMappingContext([CanBeNull] AbstractMappingContext mappingContextTemplate);

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates a new instance of the type mapping definition.
  /// </summary>
  /// <returns>
  /// The type mapping definition.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  public abstract AbstractTypeMappingDefinition NewTypeMappingDefinition();

  #endregion Factory methods

  #region Actual mapping methods

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Maps the specified type mapping definition.
  /// </summary>
  /// <param name="typeMappingDefinition">The type mapping definition.</param>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  public void MapType([NotNull] AbstractTypeMappingDefinition typeMappingDefinition, [NotNull] Type targetType, [NotNull]object targetObject, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // All five arguments are checked before any mapping step, so a null argument fails at entry
      // instead of part way through a mapping.
      ContractUtils.RequiresNotNull(typeMappingDefinition, "typeMappingDefinition");
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");

  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Maps the type. This is usually a fallback method that can be intercepted by derived classes
  /// in situations when declarative definition of type mapping is not possible.
  /// </summary>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  public void MapType([NotNull] Type targetType, [NotNull]object targetObject, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // This overload has no definition argument; it is the fallback for types without a
      // declarative mapping, and the same non-null rules apply to the remaining arguments.
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");

  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Maps the specified member mapping definition.
  /// </summary>
  /// <param name="memberMappingDefinition">The member mapping definition.</param>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="memberInfo">The member information.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  public void MapMember([NotNull] AbstractMemberMappingDefinition memberMappingDefinition, [NotNull] Type targetType, [NotNull]object targetObject,
                        [NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // The member and its declaring target are both required; the member information is expected
      // to describe a member of the target type.
      ContractUtils.RequiresNotNull(memberMappingDefinition, "memberMappingDefinition");
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");
  }

  #endregion Actual mapping methods

  #region Mapping nuts and bolts

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Collects the member mappings.
  /// </summary>
  /// <param name="memberMappingDefinition">The member mapping definition.</param>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="memberInfo">The member information.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  protected virtual void CollectMemberMappings([NotNull] AbstractMemberMappingDefinition memberMappingDefinition, [NotNull] Type targetType, [NotNull]object targetObject,
                        [NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // Derived classes overriding this receive the same non-null guarantees; an override should
      // keep these checks or call the base method so that the contract still holds.
      ContractUtils.RequiresNotNull(memberMappingDefinition, "memberMappingDefinition");
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");

  }


  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Collects the type mappings.
  /// </summary>
  /// <param name="typeMappingDefinition">The type mapping definition.</param>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  protected virtual void CollectTypeMappings([NotNull] AbstractTypeMappingDefinition typeMappingDefinition, [NotNull]Type targetType, [NotNull]object targetObject, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // Overrides inherit these preconditions; dropping them would let null arguments reach the
      // collection logic of derived providers.
      ContractUtils.RequiresNotNull(typeMappingDefinition, "typeMappingDefinition");
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");

  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// When overridden by a derived class, gets the link to the metadata for the specified target.
  /// </summary>
  /// <param name="metaName">Name of the meta attribute.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  /// <returns>An object implementing the metadata of the specified element.</returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  protected virtual object GetMetaValue([NotNull] string metaName, [NotNull] object targetObject, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // An empty name is rejected as well as null, with an ArgumentException rather than an
      // ArgumentNullException.
      Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(metaName), "The meta-member name must not be null or an empty string.");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");

      // The base implementation reports no metadata; derived providers override this to supply a
      // value, and callers must accept null.
      return null;
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Maps through the specified member.
  /// </summary>
  /// <param name="memberMappingDefinition">The member mapping definition.</param>
  /// <param name="targetType">Type of the target.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="memberInfo">The member information.</param>
  /// <param name="mappingContext">The mapping context.</param>
  /// <param name="mapper">The mapper.</param>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  protected void MapThroughMember([NotNull] AbstractMemberMappingDefinition memberMappingDefinition, [NotNull] Type targetType, [NotNull]object targetObject,
                        [NotNull] MemberInfo memberInfo, [NotNull] AbstractMappingContext mappingContext, [NotNull] AbstractMapper mapper)
  {
      // Protected and non-virtual, so derived providers can call it but cannot change how a member
      // is mapped through.
      ContractUtils.RequiresNotNull(memberMappingDefinition, "memberMappingDefinition");
      ContractUtils.RequiresNotNull(targetType, "targetType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
      ContractUtils.RequiresNotNull(mappingContext, "mappingContext");
      ContractUtils.RequiresNotNull(mapper, "mapper");
  }

  [ContractInvariantMethod]
  [UsedImplicitly]
  private void ObjectInvariant()
  {
      // The definition dictionary is created once at construction and is readonly, so it is never
      // null.
      Contract.Invariant(_typeMappingDefinitionDictionary != null);
  }

  #endregion Mapping nuts and bolts

}

}
