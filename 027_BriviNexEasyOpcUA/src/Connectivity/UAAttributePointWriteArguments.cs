/*
 * Holds the arguments and results of writing one OPC UA attribute point. The value, status code
 * and timestamps to write are inputs; Clamped, CompletesAsynchronously and StatusInfo are results.
 * Assign takes a write result and passes it to the base class as a plain OperationResult, and sets
 * none of the output properties itself. The data properties wrap base-class storage with the same
 * null and time-kind checks as the read arguments. Each is paired with private Reset and
 * ShouldSerialize methods that the component model locates by name.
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

[CLSCompliant(true)]
[ComVisible(false)]
public class UAAttributePointWriteArguments : UAAttributePointArguments
{
  #region Methods

  /// <summary>
  /// A write result carries no data to copy back, so only the shared operation outcome is recorded.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  public void Assign([NotNull] UAWriteResult writeResult)
  {
    // Null is refused before the cast, so the base overload is not reached with a null result.
    ContractUtils.RequiresNotNull(writeResult, "writeResult");

    // The cast binds to the base Assign(OperationResult); passing writeResult uncast would pick
    // this overload again and never return.
    Assign((OperationResult)writeResult);
  }

  #endregion

  #region Properties

  #region Properties - Input
  #region Property: AttributeData

  /// <summary>
  /// The value of an attribute, together with status code and timestamps.
  /// </summary>

  [Description("The value of an attribute, together with status code and timestamps.")]
  [ArgumentDirections(ArgumentDirections.Input)]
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
      // States through ContractUtils that the getter yields a non-null object; storage lives in
      // the base class.
      ContractUtils.EnsuresNotNullResult<UAAttributeData>();
      return base.AttributeData;
    }
    set
    {
      // The data to write must exist; null is refused as the InvalidValue(null,
      // ArgumentNullException) attribute declares.
      ContractUtils.RequiresNotNull(value, "value");
      base.AttributeData = value;
    }
  }
  /// <summary>
  /// Reset uses the checked setter, so DefaultAttributeData must be non-null for the reset to work.
  /// </summary>
  private void ResetAttributeData() { AttributeData = DefaultAttributeData; }
  /// <summary>
  /// Persisted only when AttributeData differs from DefaultAttributeData under the != operator of
  /// UAAttributeData; a property grid or designer finds this method by its name.
  /// </summary>
  private Boolean ShouldSerializeAttributeData() { return AttributeData != DefaultAttributeData; }

  #endregion
  #region Property: ServerTimestamp

  /// <summary>
  /// The server timestamp associated with the value. In UTC.
  /// </summary>

  [Description("The server timestamp associated with the value. In UTC.")]
  [ArgumentDirections(ArgumentDirections.Input)]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  public override DateTime ServerTimestamp
  {
    // Only assignment is customized; reading uses the inherited getter unchanged.
    set
    {
      // Local and unspecified-kind times are refused with ArgumentException before reaching base
      // storage; UTC and boundary instances pass.
      UAUtilities.ValidateTime(value, "value");
      base.ServerTimestamp = value;
    }
  }
  /// <summary>
  /// Because this assigns through the validating setter, DefaultServerTimestamp must be a value
  /// ValidateTime accepts.
  /// </summary>
  private void ResetServerTimestamp() { ServerTimestamp = DefaultServerTimestamp; }
  private Boolean ShouldSerializeServerTimestamp() { return ServerTimestamp != DefaultServerTimestamp; }

  #endregion
  #region Property: ServerTimestampLocal

  /// <summary>
  /// The server timestamp associated with the value. In local time.
  /// </summary>

  [Description("The server timestamp associated with the value. In local time.")]
  [ArgumentDirections(ArgumentDirections.Input)]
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
    // Local-time counterpart of ServerTimestamp; Hidden and XmlIgnore keep it out of persisted
    // state, which is carried by the UTC form alone.
    set
    {
      // Accepts local and boundary instances; UTC and unspecified-kind values throw
      // ArgumentException.
      UAUtilities.ValidateTimeLocal(value, "value");
      base.ServerTimestampLocal = value;
    }
  }
  private void ResetServerTimestampLocal() { ServerTimestampLocal = DefaultServerTimestampLocal; }
  /// <summary>
  /// A designer skips this property because of its Hidden visibility, so this method affects
  /// persistence only through callers that consult it directly.
  /// </summary>
  private Boolean ShouldSerializeServerTimestampLocal() { return ServerTimestampLocal != DefaultServerTimestampLocal; }

  #endregion
  #region Property: SourceTimestamp

  /// <summary>
  /// The source timestamp associated with the value. In UTC.
  /// </summary>

  [Description("The source timestamp associated with the value. In UTC.")]
  [ArgumentDirections(ArgumentDirections.Input)]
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
      // UTC-only rule, the same as for ServerTimestamp, checked before the base setter runs.
      UAUtilities.ValidateTime(value, "value");
      base.SourceTimestamp = value;
    }
  }
  /// <summary>
  /// DefaultSourceTimestamp must pass ValidateTime, since this reset goes through the checked
  /// setter.
  /// </summary>
  private void ResetSourceTimestamp() { SourceTimestamp = DefaultSourceTimestamp; }
  private Boolean ShouldSerializeSourceTimestamp() { return SourceTimestamp != DefaultSourceTimestamp; }

  #endregion
  #region Property: SourceTimestampLocal

  /// <summary>
  /// The source timestamp associated with the value. In local time.
  /// </summary>

  [Description("The source timestamp associated with the value. In local time.")]
  [ArgumentDirections(ArgumentDirections.Input)]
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
    // Local-time counterpart of SourceTimestamp, excluded from designer and XML persistence.
    set
    {
      // UTC or unspecified-kind input fails here before base storage changes.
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
  [ArgumentDirections(ArgumentDirections.Input)]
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
      // Guarantees to callers, through ContractUtils, that a status code object is returned.
      ContractUtils.EnsuresNotNullResult<UAStatusCode>();
      return base.StatusCode;
    }
    set
    {
      // A null status code is rejected, keeping base storage populated when assigned through this
      // property.
      ContractUtils.RequiresNotNull(value, "value");
      base.StatusCode = value;
    }
  }
  /// <summary>
  /// DefaultStatusCode has to be non-null, because this reset passes through the null check.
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
  [ArgumentDirections(ArgumentDirections.Input)]
  [ValidValue(null)]
  [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
  [CanBeNull]
  [Category("Input/Output")]
  [PropertyBehavior(true)]
  [RefreshProperties(RefreshProperties.All)]
  public new Object Value
  {
    // Hides the base Value with new instead of overriding it; code holding a base-typed reference
    // reaches the base property directly, though both share the same storage.
    get
    {
      return base.Value;
    }
    set
    {
      // Any object, including null, is stored without checks, matching ValidValue(null) and
      // CanBeNull.
      base.Value = value;
    }
  }

  #endregion

  #endregion
  #region Properties - Output
  #region Property: Clamped

  /// <summary>
  /// Determines whether the value written was accepted but was clamped.
  /// </summary>

  [Description("Determines whether the value written was accepted but was clamped.")]
  [DefaultValue(false)]
  [ValidValue(false)]
  [ValidValue(true)]
  [ArgumentDirections(ArgumentDirections.Output)]
  [Category("Output")]
  [PropertyBehavior(true)]
  public Boolean Clamped { get; set; }

  #endregion
  #region Property: CompletesAsynchronously

  /// <summary>
  /// Determines whether the processing will complete asynchronously.
  /// </summary>

  [Description("Determines whether the processing will complete asynchronously.")]
  [DefaultValue(false)]
  [ValidValue(false)]
  [ValidValue(true)]
  [ArgumentDirections(ArgumentDirections.Output)]
  [Category("Output")]
  [PropertyBehavior(true)]
  public Boolean CompletesAsynchronously { get; set; }

  #endregion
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
}
