/*
 * Holds the arguments and results of reading one OPC UA attribute point as a component-model
 * object. The data properties are marked as outputs, and StatusInfo is the result. The two Assign
 * overloads fill the object from an operation result. Each first copies the shared OperationResult
 * part through the base class, then, on success only, copies the attribute data or the bare value.
 * Every data property forwards to base-class storage and adds a null check or a time-kind check on
 * set. Each is paired with private Reset and ShouldSerialize methods that the .NET component model
 * finds by name.
 */
namespace BriviNex.EasyOpc.UA.Connectivity
{
#pragma warning disable 1573

using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.OperationModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#pragma warning restore 1573


// ReSharper disable UseNameofExpression

[ComVisible(false)]
[CLSCompliant(true)]
public class UAAttributePointReadArguments : UAAttributePointArguments
{
  #region Methods

  /// <summary>
  /// Copies the outcome of a read that returned the value together with its status code and
  /// timestamps.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public void Assign([NotNull] UAAttributeDataResult attributeDataResult)
  {
    // A null argument is refused here, before any part of this object is touched.
    ContractUtils.RequiresNotNull(attributeDataResult, "attributeDataResult");

    // The cast makes overload resolution bind to the base Assign(OperationResult); without it the
    // call would bind back to this overload and recurse without end.
    Assign((OperationResult)attributeDataResult);
    // On failure, or when no data came back, AttributeData keeps its earlier contents; the null
    // test is required because the AttributeData setter rejects null.
    if (attributeDataResult.Succeeded && (attributeDataResult.AttributeData != null))
      AttributeData = attributeDataResult.AttributeData;
  }

  /// <summary>
  /// Copies the outcome of a read that returned only the value, without status code or timestamps.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public void Assign([NotNull] ValueResult valueResult)
  {
    ContractUtils.RequiresNotNull(valueResult, "valueResult");

    // Same cast as in the other overload, so the call reaches the OperationResult overload instead
    // of this one.
    Assign((OperationResult)valueResult);
    // Only a success overwrites Value; a successful result whose value is null stores null, which
    // Value accepts.
    if (valueResult.Succeeded)
      Value = valueResult.Value;
  }

  #endregion

  #region Properties

  #region Properties - Input
  #region Property: AttributeData

  /// <summary>
  /// The value of an attribute, together with status code and timestamps.
  /// </summary>

  [Description("The value of an attribute, together with status code and timestamps.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues(typeof(UAAttributeData))]
  [InvalidValue(null, typeof(ArgumentNullException))]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  [NotNull]
  public UAAttributeData AttributeData
  {
    get
    {
      // Declares through ContractUtils that callers never receive null; the value itself comes
      // from base storage.
      ContractUtils.EnsuresNotNullResult<UAAttributeData>();
      return base.AttributeData;
    }
    set
    {
      // Null is refused before base storage changes, matching the InvalidValue(null,
      // ArgumentNullException) attribute above.
      ContractUtils.RequiresNotNull(value, "value");
      base.AttributeData = value;
    }
  }
  /// <summary>
  /// ResetX and ShouldSerializeX are located by reflection under the System.ComponentModel naming
  /// convention, so they can stay private; renaming the property without renaming them silently
  /// breaks reset and persistence in designers.
  /// </summary>
  private void ResetAttributeData() { AttributeData = DefaultAttributeData; }
  /// <summary>
  /// AttributeData is persisted only when it differs from DefaultAttributeData, as decided by the
  /// != operator of UAAttributeData.
  /// </summary>
  private Boolean ShouldSerializeAttributeData() { return AttributeData != DefaultAttributeData; }

  #endregion
  #region Property: ServerTimestamp

  /// <summary>
  /// The server timestamp associated with the value. In UTC.
  /// </summary>

  [Description("The server timestamp associated with the value. In UTC.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  public override DateTime ServerTimestamp
  {
    // Only the setter is overridden; reads go straight to the inherited getter.
    set
    {
      // Per the attributes, local and unspecified-kind times throw ArgumentException while UTC and
      // boundary instances pass; the check runs before base storage is written.
      UAUtilities.ValidateTime(value, "value");
      base.ServerTimestamp = value;
    }
  }
  /// <summary>
  /// Reset goes through the validating setter, so DefaultServerTimestamp must itself pass
  /// ValidateTime or resetting throws.
  /// </summary>
  private void ResetServerTimestamp() { ServerTimestamp = DefaultServerTimestamp; }
  private Boolean ShouldSerializeServerTimestamp() { return ServerTimestamp != DefaultServerTimestamp; }

  #endregion
  #region Property: ServerTimestampLocal

  /// <summary>
  /// The server timestamp associated with the value. In local time.
  /// </summary>

  [Description("The server timestamp associated with the value. In local time.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [Category("Input/Output")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [PropertyBehavior(false)]
  [RefreshProperties(RefreshProperties.All)]
  [XmlIgnore]
  public override DateTime ServerTimestampLocal
  {
    // Local-time view of the server timestamp; it is hidden from designer serialization and
    // ignored by XmlSerializer, so persisted state comes only from the UTC property.
    set
    {
      // Mirror image of ValidateTime: UTC and unspecified-kind values are refused with
      // ArgumentException, and local and boundary instances are accepted.
      UAUtilities.ValidateTimeLocal(value, "value");
      base.ServerTimestampLocal = value;
    }
  }
  private void ResetServerTimestampLocal() { ServerTimestampLocal = DefaultServerTimestampLocal; }
  /// <summary>
  /// With DesignerSerializationVisibility.Hidden a designer does not write this property out
  /// whatever this method returns; Reset still serves property grids.
  /// </summary>
  private Boolean ShouldSerializeServerTimestampLocal() { return ServerTimestampLocal != DefaultServerTimestampLocal; }

  #endregion
  #region Property: SourceTimestamp

  /// <summary>
  /// The source timestamp associated with the value. In UTC.
  /// </summary>

  [Description("The source timestamp associated with the value. In UTC.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  public override DateTime SourceTimestamp
  {
    set
    {
      // Same UTC-only rule as ServerTimestamp, applied before base storage changes.
      UAUtilities.ValidateTime(value, "value");
      base.SourceTimestamp = value;
    }
  }
  /// <summary>
  /// As with the server timestamp, DefaultSourceTimestamp has to satisfy ValidateTime for this
  /// reset to succeed.
  /// </summary>
  private void ResetSourceTimestamp() { SourceTimestamp = DefaultSourceTimestamp; }
  private Boolean ShouldSerializeSourceTimestamp() { return SourceTimestamp != DefaultSourceTimestamp; }

  #endregion
  #region Property: SourceTimestampLocal

  /// <summary>
  /// The source timestamp associated with the value. In local time.
  /// </summary>

  [Description("The source timestamp associated with the value. In local time.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [Category("Input/Output")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [PropertyBehavior(false)]
  [RefreshProperties(RefreshProperties.All)]
  [XmlIgnore]
  public override DateTime SourceTimestampLocal
  {
    // Local-time view of the source timestamp, excluded from designer and XML persistence like its
    // server counterpart.
    set
    {
      // A UTC or unspecified-kind value fails here with ArgumentException.
      UAUtilities.ValidateTimeLocal(value, "value");
      base.SourceTimestampLocal = value;
    }
  }
  private void ResetSourceTimestampLocal() { SourceTimestampLocal = DefaultSourceTimestampLocal; }
  private Boolean ShouldSerializeSourceTimestampLocal() { return SourceTimestampLocal != DefaultSourceTimestampLocal; }

  #endregion
  #region Property: StatusCode

  /// <summary>
  /// The status code associated with the value.
  /// </summary>

  [Description("The status code associated with the value.")]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues(typeof(UAStatusCode))]
  [InvalidValue(null, typeof(ArgumentNullException))]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  [NotNull]
  public UAStatusCode StatusCode
  {
    get
    {
      // Contract that callers always see a status code object, never null.
      ContractUtils.EnsuresNotNullResult<UAStatusCode>();
      return base.StatusCode;
    }
    set
    {
      // Null is rejected, so base storage always keeps some UAStatusCode once set through here.
      ContractUtils.RequiresNotNull(value, "value");
      base.StatusCode = value;
    }
  }
  /// <summary>
  /// Reset passes through the null check, so DefaultStatusCode must be non-null.
  /// </summary>
  private void ResetStatusCode() { StatusCode = DefaultStatusCode; }
  private Boolean ShouldSerializeStatusCode() { return StatusCode != DefaultStatusCode; }

  #endregion
  #region Property: Value

  /// <summary>
  /// The value of attribute data.
  /// </summary>

  [Description("The value of attribute data.")]
  [DefaultValue(null)]
  [ArgumentDirections(ArgumentDirections.Output)]
  [ValidValue(null)]
  [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [CanBeNull]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  public new Object Value
  {
    // Declared with new, so it hides the base Value rather than overriding it; these attributes
    // apply only when the property is reached through this type, while both accessors share base
    // storage.
    get
    {
      return base.Value;
    }
    set
    {
      // No check is made here: null is a valid value, as ValidValue(null) states.
      base.Value = value;
    }
  }

  #endregion

  #endregion
  #region Properties - Output
  #region Property: StatusInfo

  /// <summary>
  /// Status information.
  /// </summary>

  [Description("Status information.")]
  [ValidValues(typeof(StatusInfo))]
  [DefaultValue(default(StatusInfo))]
  [ArgumentDirections(ArgumentDirections.Result)]
  [Category("Result")]
  [PropertyBehavior(true)]
  public StatusInfo StatusInfo { get; set; }

  #endregion
  #endregion
  #endregion
}

#pragma warning restore 1591 // missing XML comment for publicly visible
}
