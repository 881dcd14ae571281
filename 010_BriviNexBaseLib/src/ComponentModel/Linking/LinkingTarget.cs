using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Reflection.Extensions;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.ComponentModel.Linking
{

////////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Represents a component property or a list element of a list.
/// </summary>
////////////////////////////////////////////////////////////////////////////////
[ComVisible(false)]
[CLSCompliant(true)]
public abstract class LinkingTarget : AbstractLinkingTarget
{
  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Protected constructor. Initializes the object.
  /// </summary>
  /// <param name="targetType">Type of the target object.</param>
  /// <remarks>
  /// This constructor also initializes the <see cref="Culture"/> property with the current thread culture (<see cref="System.Globalization.CultureInfo.CurrentCulture"/>)
  /// </remarks>
  ////////////////////////////////////////////////////////////////////////////////
  [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  protected LinkingTarget([CanBeNull] Type targetType)
  {
      // A null target type is accepted here; it is left null until set.
      TargetType = targetType;
      // Culture is set in the constructor so that the non-null invariant on Culture holds from the
      // start; leaving this out would break that invariant for every new instance.
      Culture = System.Globalization.CultureInfo.CurrentCulture;
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates a simple linking target with fixed target object and target path.
  /// </summary>
  /// <param name="targetObject">The target object.</param>
  /// <param name="targetPathSegments">The target element path segments.</param>
  /// <returns>
  /// The linking target.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public static LinkingTarget Create([NotNull] object targetObject, [NotNull] IEnumerable<ElementPathSegment> targetPathSegments)
  {
      // Both the target object and the segment sequence are required; an empty segment sequence is
      // not rejected by the contract.
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(targetPathSegments, "targetPathSegments");
      // Callers can rely on a linking target being returned and need no null check.
      ContractUtils.EnsuresNotNullResult<LinkingTarget>();
      string[] targetPathElements = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(targetPathSegments, segment => segment.Name));
      return Create(targetObject.GetType(), targetObject, targetPathElements, null);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates a simple linking target with fixed target object and target path.
  /// </summary>
  /// <param name="objectType">Type of the object.</param>
  /// <param name="targetObject">The target object.</param>
  /// <param name="targetPathElements">The target path.</param>
  /// <param name="extenderProvider">The property browser</param>
  /// <returns>
  /// The linking target.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public static LinkingTarget Create([NotNull] Type objectType, [NotNull] object targetObject, [NotNull] string[] targetPathElements, [CanBeNull] IExtenderProvider extenderProvider)
  {
      // The type, object and path array are required; the extender provider may be null.
      ContractUtils.RequiresNotNull(objectType, "objectType");
      ContractUtils.RequiresNotNull(targetObject, "targetObject");
      ContractUtils.RequiresNotNull(targetPathElements, "targetPathElements");
      // A linking target is always promised to the caller, never null.
      ContractUtils.EnsuresNotNullResult<LinkingTarget>();
      if (targetPathElements.Length == 0)
          throw new MemberLinkingException("The target path is empty.");

      // The members before the last element lead to the object that has the target member.
      object memberOwner = targetObject;
      Type memberOwnerType = objectType;
      System.Reflection.MemberInfo memberInfo = null;
      for (int index = 0; index < targetPathElements.Length; index++)
      {
          if (index > 0)
          {
              memberOwner = memberInfo.GetValue(memberOwner, null);
              if (memberOwner == null)
                  throw new MemberLinkingException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                      "The member '{0}' in the type '{1}' has no value.", memberInfo.Name, memberOwnerType));
              memberOwnerType = memberOwner.GetType();
          }
          // A single-element path with an extender provider names an extender property of the target object.
          if ((index == 0) && (targetPathElements.Length == 1) && (extenderProvider != null))
              return new ExtenderPropertyLinkingTarget(objectType, targetObject, extenderProvider, targetPathElements[0]);
          System.Reflection.MemberInfo[] memberInfos = memberOwnerType.GetMember(targetPathElements[index],
              System.Reflection.MemberTypes.Field | System.Reflection.MemberTypes.Property,
              System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
          if (memberInfos.Length == 0)
              throw new MemberLinkingException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                  "The member '{0}' cannot be found in the type '{1}'.", targetPathElements[index], memberOwnerType));
          memberInfo = memberInfos[0];
      }
      return new ObjectMemberLinkingTarget(memberOwnerType, memberOwner, memberInfo);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates linking target from the specified value target.
  /// </summary>
  /// <param name="valueTarget">The value target.</param>
  /// <returns>
  /// The linking target.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public static LinkingTarget Create([NotNull] ValueTarget valueTarget)
  {
      // The value target must also name a target component; a value target without one is rejected
      // with an ArgumentException, not an ArgumentNullException.
      ContractUtils.RequiresNotNull(valueTarget, "valueTarget");
      // This check reads TargetComponent, so it must follow the null check on the value target
      // itself.
      Contract.Requires<ArgumentException>(valueTarget.TargetComponent != null);
      ContractUtils.EnsuresNotNullResult<LinkingTarget>();
      object targetObject = valueTarget.TargetComponent;
      if (valueTarget.ExtenderProvider != null)
          return new ExtenderPropertyLinkingTarget(targetObject.GetType(), targetObject, valueTarget.ExtenderProvider, valueTarget.TargetMember);
      // The members before the last element of the path lead to the object that has the target member.
      try
      {
          object memberOwner = valueTarget.ObjectMemberOwner();
          return new ObjectMemberLinkingTarget(memberOwner.GetType(), memberOwner, valueTarget.ObjectMemberInfo());
      }
      catch (InvalidOperationException exception)
      {
          throw new MemberLinkingException(exception.Message, exception);
      }
  }

  /// <summary>
  /// Sets the target from the source object, transferring the specified aspects.
  /// </summary>
  public virtual void SetValue([CanBeNull] object source, ObjectLinkingAspectIdentifiers aspects)
  {
      if ((aspects & ObjectLinkingAspectIdentifiers.Value) != 0)
          SetValue((source == null) ? typeof(object) : source.GetType(), source);
  }

  #region Protected methods

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Creates an event arguments object.
  /// </summary>
  /// <param name="dataType">Suggested type of the data.</param>
  /// <param name="targetType">Type of the value container.</param>
  /// <param name="data">The value container.</param>
  /// <param name="targetObject">The target object.</param>
  /// <returns>
  /// The event arguments object.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [NotNull]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
  protected static DataEventArgs CreateEventArgs([NotNull] Type dataType, [CanBeNull] Type targetType, [CanBeNull] object data, [CanBeNull] object targetObject)
  {
      // Only the suggested data type is required; the target type, data and target object may each
      // be null.
      ContractUtils.RequiresNotNull(dataType, "dataType");
      ContractUtils.EnsuresNotNullResult<DataEventArgs>();
      // DataEventArgs<TData, TTarget> when the target type is a class, else DataEventArgs<TData>.
      Type eventArgsType = ((targetType != null) && targetType.IsClass)
          ? typeof(DataEventArgs<,>).MakeGenericType(dataType, targetType)
          : typeof(DataEventArgs<>).MakeGenericType(dataType);
      return (DataEventArgs) Activator.CreateInstance(eventArgsType, data, targetObject);
  }

  #endregion Protected methods

  #region Protected methods

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Converts the value to target data.
  /// </summary>
  /// <param name="value">The value to convert.</param>
  /// <param name="sourceType">Type of the source of the conversion.</param>
  /// <param name="destinationType">Type of the destination.</param>
  /// <returns>
  /// The converted value.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  protected virtual object ConvertToTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      // A null value is allowed and passed through the conversion; only the two types must be
      // given.
      ContractUtils.RequiresNotNull(sourceType, "sourceType");
      ContractUtils.RequiresNotNull(destinationType, "destinationType");
      return ConvertWithConverterToTarget(value, sourceType, destinationType);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Converts the value from target data.
  /// </summary>
  /// <param name="value">The value to convert.</param>
  /// <param name="sourceType">Type of the source of the conversion.</param>
  /// <param name="destinationType">Type of the destination.</param>
  /// <returns>
  /// The converted value.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  protected virtual object ConvertFromTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      // Mirrors the conversion to the target: the value may be null, the source and destination
      // types may not.
      ContractUtils.RequiresNotNull(sourceType, "sourceType");
      ContractUtils.RequiresNotNull(destinationType, "destinationType");
      return ConvertWithConverterFromTarget(value, sourceType, destinationType);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Converts the value to target data using the default conversion mechanism.
  /// </summary>
  /// <param name="value">The value to convert.</param>
  /// <param name="sourceType">Type of the source of the conversion.</param>
  /// <param name="destinationType">Type of the destination.</param>
  /// <returns>
  /// The converted value.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
  protected object DefaultConvertFromTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      // Uses the default mechanism, ignoring any converter assigned to this target.
      ContractUtils.RequiresNotNull(sourceType, "sourceType");
      ContractUtils.RequiresNotNull(destinationType, "destinationType");
      return ConvertValue(value, destinationType, Culture);
  }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Converts the value from target data using the default conversion mechanism.
  /// </summary>
  /// <param name="value">The value to convert.</param>
  /// <param name="sourceType">Type of the source of the conversion.</param>
  /// <param name="destinationType">Type of the destination.</param>
  /// <returns>
  /// The converted value.
  /// </returns>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  protected static object DefaultConvertToTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      // Static, so it cannot use the converter, parameter or culture of an instance.
      ContractUtils.RequiresNotNull(sourceType, "sourceType");
      ContractUtils.RequiresNotNull(destinationType, "destinationType");
      return ConvertValue(value, destinationType, System.Globalization.CultureInfo.CurrentCulture);
  }

  /// <summary>
  /// Culture must never be null; the constructor sets it, and assigning null to the property is
  /// treated as invalid.
  /// </summary>
  /// <summary>
  /// Converts the value going to the target: through the converter, then by the string format when the target
  /// takes a string, then by the default mechanism.
  /// </summary>
  [CanBeNull]
  private object ConvertWithConverterToTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      if (Converter != null)
          value = Converter.Convert(value, ConverterParameter, Culture);
      if ((destinationType == typeof(string)) && !string.IsNullOrEmpty(StringFormat))
          value = string.Format(Culture, StringFormat, value);
      return DefaultConvertToTarget(value, (value == null) ? sourceType : value.GetType(), destinationType);
  }

  /// <summary>
  /// Converts the value coming from the target: back through the converter, then by the default mechanism.
  /// </summary>
  [CanBeNull]
  private object ConvertWithConverterFromTarget([CanBeNull] object value, [NotNull] Type sourceType, [NotNull] Type destinationType)
  {
      if (Converter != null)
          value = Converter.ConvertBack(value, ConverterParameter, Culture);
      return DefaultConvertFromTarget(value, (value == null) ? sourceType : value.GetType(), destinationType);
  }

  /// <summary>
  /// Converts the value to the destination type: as it is when it already has the type, else through the type
  /// converters of the two types, else as an <see cref="IConvertible"/>.
  /// </summary>
  [CanBeNull]
  internal static object ConvertValue([CanBeNull] object value, [NotNull] Type destinationType, [NotNull] System.Globalization.CultureInfo culture)
  {
      if ((value == null) || (destinationType == typeof(object)) || destinationType.IsInstanceOfType(value))
          return value;
      Type underlyingType = Nullable.GetUnderlyingType(destinationType) ?? destinationType;
      if (underlyingType.IsInstanceOfType(value))
          return value;
      if (underlyingType == typeof(string))
          return Convert.ToString(value, culture);
      TypeConverter destinationConverter = TypeDescriptor.GetConverter(underlyingType);
      if (destinationConverter.CanConvertFrom(value.GetType()))
          return destinationConverter.ConvertFrom(null, culture, value);
      TypeConverter sourceConverter = TypeDescriptor.GetConverter(value);
      if (sourceConverter.CanConvertTo(underlyingType))
          return sourceConverter.ConvertTo(null, culture, value, underlyingType);
      return Convert.ChangeType(value, underlyingType, culture);
  }

  [ContractInvariantMethod]
  [UsedImplicitly]
  [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
  private void ObjectInvariant()
  {
      // Checked after every public member call when runtime contract checking is enabled, so a
      // null assigned to Culture is caught there.
      Contract.Invariant(Culture != null);
  }

  #endregion Protected methods

  #region Target type

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets the type of the target.
  /// </summary>
  /// <value>
  /// The type of the target.
  /// </value>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  [Description("The type of the target object.")]
  [DefaultValue(null)]
  [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
  public Type TargetType { get; private set;  }

  #endregion Target type

  #region Conversion members

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets or sets a (user-implemented) converter that can be used when reading from and writing to the target object.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [CanBeNull]
  [Description("Specifies the converter to be used when getting and setting the target values.")]
  [DefaultValue(null)]
  [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
  public IDataConverter Converter { get; set; }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets or sets a parameter to pass to the <see cref="IDataConverter"/> object.
  /// </summary>
  /// <remarks>
  /// The default is null.
  /// </remarks>
  ////////////////////////////////////////////////////////////////////////////////
  [Description("The parameter to pass to the IDataConverter The default is null.")]
  [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_IDataConverter")]
  [CanBeNull]
  [DefaultValue(null)]
  public object ConverterParameter { get; set; }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets or sets the culture in which to evaluate the converter.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [Description("The culture in which to evaluate the converter.")]
  [NotNull]
  [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
  [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
  [Testing.InvalidValue(null, typeof(ArgumentNullException))]
  public System.Globalization.CultureInfo Culture { get; set; }

  ////////////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Gets or sets a <see cref="String"/> that specifies how to format the <see cref="ComponentProperty"/>
  /// if it is displayed in a control.
  /// </summary>
  ////////////////////////////////////////////////////////////////////////////////
  [Description("A string that specifies how to format the linked value. A null reference means no formatting.")]
  [CanBeNull]
  [DefaultValue(null)]
  public string StringFormat { get; set; }

  #endregion Conversion members

}

}
