using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping.Extensions;
using BriviNex.BaseLib.Reflection.Extensions;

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

      lock (_typeMappingDefinitionDictionary)
          _typeMappingDefinitionDictionary[type] = typeMappingDefinition;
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

      AbstractTypeMappingDefinition typeMappingDefinition;
      lock (_typeMappingDefinitionDictionary)
          if (_typeMappingDefinitionDictionary.TryGetValue(type, out typeMappingDefinition))
              return typeMappingDefinition;

      // Not cached yet: load the declarative mapping of the type; a type that cannot be mapped is cached as null.
      typeMappingDefinition = MappingDefinitionStore.LoadTypeMappingDefinition(type, this);
      AddTypeMappingDefinition(type, typeMappingDefinition);
      return typeMappingDefinition;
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

      // The type is mapped in its own context, so the settings of the type do not leak into the given context.
      AbstractMappingContext typeMappingContext = CreateMappingContext(mappingContext);
      typeMappingContext.ParentMapping = mappingContext.ParentMapping;
      typeMappingContext.ApplyTypeMappingDefinition(typeMappingDefinition);
      CollectTypeMappings(typeMappingDefinition, targetType, targetObject, typeMappingContext, mapper);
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

      AbstractTypeMappingDefinition typeMappingDefinition = GetTypeMappingDefinition(targetType);
      if (typeMappingDefinition == null)
          throw new MappingException(String.Format(CultureInfo.CurrentCulture, "{0} ({1})",
              Resource1.AbstractMappingProvider_CannotObtainTypeMappingDefinition, targetType));
      MapType(typeMappingDefinition, targetType, targetObject, mappingContext, mapper);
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

      // A meta-member receives a value from the provider (e.g. the mappings of the object), and is not mapped.
      MetaMemberAttribute metaMemberAttribute = memberMappingDefinition.MetaMemberAttribute;
      if (metaMemberAttribute != null)
      {
          memberInfo.SetValue(targetObject, GetMetaValue(metaMemberAttribute.Name, targetObject, mappingContext, mapper), null);
          return;
      }

      // The member is mapped in its own context, which receives the settings of the member.
      AbstractMappingContext memberMappingContext = CreateMappingContext(mappingContext);
      memberMappingContext.ParentMapping = mappingContext.ParentMapping;
      memberMappingContext.ApplyMemberMappingDefinition(memberMappingDefinition);
      CollectMemberMappings(memberMappingDefinition, targetType, targetObject, memberInfo, memberMappingContext, mapper);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets the type of the data of a field, property, method (its result, or its single parameter) or event.
  /// </summary>
  /// <returns>The data type, or <c>null</c> if it cannot be determined.</returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  internal static Type GetMemberDataType([NotNull] MemberInfo memberInfo)
  {
      var fieldInfo = memberInfo as FieldInfo;
      if (fieldInfo != null)
          return fieldInfo.FieldType;
      var propertyInfo = memberInfo as PropertyInfo;
      if (propertyInfo != null)
          return propertyInfo.PropertyType;
      var eventInfo = memberInfo as EventInfo;
      if (eventInfo != null)
          return eventInfo.EventHandlerType;
      var methodInfo = memberInfo as MethodInfo;
      if (methodInfo == null)
          return null;
      if (methodInfo.ReturnType != typeof(void))
          return methodInfo.ReturnType;
      ParameterInfo[] parameterInfos = methodInfo.GetParameters();
      return (parameterInfos.Length == 1) ? parameterInfos[0].ParameterType : null;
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

      // By default, a member whose data type can be mapped is mapped through: its value is mapped as a sub-object.
      if (memberMappingDefinition.TypeMappingDefinition != null)
          MapThroughMember(memberMappingDefinition, targetType, targetObject, memberInfo, mappingContext, mapper);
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

      // Meta-members come last, so that they see the mappings made for the other members.
      IEnumerable<AbstractMemberMappingDefinition> memberMappingDefinitions = typeMappingDefinition.MemberMappingDefinitionList
          .OrderBy(memberMappingDefinition => memberMappingDefinition.MetaMemberAttribute != null)
          .ToList();
      foreach (AbstractMemberMappingDefinition memberMappingDefinition in memberMappingDefinitions)
      {
          MemberInfo[] memberInfos = targetType.GetMember(memberMappingDefinition.Name, MemberTypes, MemberBindingFlags);
          if (memberInfos.Length == 0)
              throw new MappingException(String.Format(CultureInfo.CurrentCulture, "{0} ({1}.{2})",
                  Resource1.AbstractMappingProvider_MemberNotFound, targetType, memberMappingDefinition.Name));
          foreach (MemberInfo memberInfo in memberInfos)
              MapMember(memberMappingDefinition, targetType, targetObject, memberInfo, mappingContext, mapper);
      }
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

      // The base knows the meta-members of MappedObject; derived providers add their own.
      switch (metaName)
      {
          case "Mappings":
              return mapper.Mappings
                  .Where(mapping => (mapping.LinkingTarget != null) && mapping.BelongsTo(targetObject, false))
                  .ToList();
          case "Parent":
              AbstractMapping parentMapping = mappingContext.ParentMapping;
              return ((parentMapping == null) || (parentMapping.LinkingTarget == null)) ? null : parentMapping.GetTargetObject();
          default:
              throw new MappingException(String.Format(CultureInfo.CurrentCulture, "{0} (\"{1}\")",
                  Resource1.AbstractMappingProvider_GetMetaValue_UnrecognizedMetaName, metaName));
      }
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

      Type memberDataType = GetMemberDataType(memberInfo);
      if (memberDataType == null)
          throw new MappingException(String.Format(CultureInfo.CurrentCulture, "{0} ({1}.{2})",
              Resource1.AbstractMappingProvider_CannotDetermineMemberDataType, targetType, memberInfo.Name));

      // The sub-object is the current value of the member; a member without a value has nothing to map.
      object memberValue = memberInfo.GetValue(targetObject, null);
      if (memberValue == null)
          return;
      Type memberValueType = memberValue.GetType();
      AbstractTypeMappingDefinition typeMappingDefinition = (memberValueType == memberDataType)
          ? memberMappingDefinition.TypeMappingDefinition
          : GetTypeMappingDefinition(memberValueType);
      if (typeMappingDefinition == null)
          typeMappingDefinition = memberMappingDefinition.TypeMappingDefinition;
      if (typeMappingDefinition == null)
          return;

      // The mappings of the sub-object get, as their parent, a mapping that links to this member of the target
      // object; it is how they are found as belonging to the target object.
      var throughMapping = new MemberThroughMapping(mappingContext.ParentMapping)
      {
          LinkingTarget = new ObjectMemberMappingTarget(memberDataType, targetObject, memberInfo),
          MappingTags = memberMappingDefinition.MappingTags,
      };
      AbstractMappingContext subMappingContext = CreateMappingContext(mappingContext);
      subMappingContext.ParentMapping = throughMapping;
      MapType(typeMappingDefinition, memberValueType, memberValue, subMappingContext, mapper);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// The mapping that stands for a member mapped through, as a parent of the mappings of the sub-object.
  /// It is not kept by the mapper.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  private sealed class MemberThroughMapping : AbstractMapping
  {
      public MemberThroughMapping([CanBeNull] AbstractMapping parent)
          : base(parent)
      {
      }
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
