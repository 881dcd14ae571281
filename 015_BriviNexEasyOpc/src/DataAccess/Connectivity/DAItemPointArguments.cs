using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Testing;

using JetBrains.Annotations;
using Xml = System.Xml.Serialization;


namespace BriviNex.EasyOpc.DataAccess.Connectivity
{

/// <summary>
/// The base class for connectivity point argument [CLSCompliant], with DAVtq
/// (with value, timestamp and quality).
/// <br/>
/// Defines common properties for argument types including DAVtq (value, timestamp, quality)
/// related to connectivity types having DA as the connectivity technologies.
/// </summary>
/// <remarks>
/// <para>
/// This class implements <c>DAVtq</c>-based properties of its ancestor classes.
/// </para>
/// </remarks>

[CLSCompliant(true)]
[ComVisible(false)]
[DefaultProperty("Value")]

public abstract class DAItemPointArguments : ResultArguments
{
    /// <summary>
    /// Gets default quality property value.
    /// </summary>
    [NotNull]
    public static DAQuality DefaultQuality
    {
        get { return DAVtq.DefaultQuality; }
    }

    /// <summary>
    /// Gets default timestamp property value.
    /// </summary>
    public static DateTime DefaultTimestamp
    {
        get { return DAVtq.DefaultTimestamp; }
    }

    /// <summary>
    /// Gets default local-time timestamp property value.
    /// </summary>
    public static DateTime DefaultTimestampLocal
    {
        get { return DAVtq.DefaultTimestampLocal; }
    }

    /// <summary>
    /// Gets a default DAVtq property value.
    /// </summary>
    [NotNull]
    public static DAVtq DefaultVtq
    {
        // The default is DAVtq.Null. It is not a fresh DAVtq like the one the field starts with,
        // so a new object may already differ from this default.
        get { return DAVtq.Null; }
    }

    /// <summary>
    /// The <c>DAVtq</c> object containing value, timestamp and quality.
    /// </summary>

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private DAVtq _vtq = new DAVtq();

    /// <summary>
    /// Gets or sets the quality.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [NotNull]
    [Category("Input/Output")]
    [Description("Gets or sets the quality.")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAQualityInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ArgumentDirections(ArgumentDirections.InputOutput)]
    // No [UseSpecial] attribute, because underlying C# automatic code is the same.
    [PropertyBehavior(true)]
    public DAQuality Quality
    {
        get { return _vtq.Quality; }
        [param: NotNull]
        set
        {
            // A null quality fails with ArgumentNullException, as the InvalidValue attribute
            // declares. That keeps the NotNull promise of the getter.
            Contract.Requires<ArgumentNullException>(value != null, "value");
            _vtq.Quality = value;
        }
    }

    /// <summary>
    /// Gets or sets the timestamp. In UTC.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Category("Input/Output")]
    [Description("Gets or sets the timestamp. In UTC.")]
    [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
    [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
    [ArgumentDirections(ArgumentDirections.InputOutput)]
    [PropertyBehavior(true)]
    // No [UseSpecial] attribute, because underlying C# automatic code is the same.
    public DateTime Timestamp
    {
        get { return _vtq.Timestamp; }
        set
        {
            // The declared invalid values for this property include local and unspecified-kind
            // times, and they fail with ArgumentException. TimestampLocal applies the opposite
            // rule.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidTime(value));
            _vtq.Timestamp = value; 
        }
    }

    /// <summary>
    /// Gets or sets the timestamp. In local time.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Category("Input/Output")]
    [Description("Gets or sets the timestamp. In local time.")]
    [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
    [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Xml.XmlIgnore]
    [ArgumentDirections(ArgumentDirections.InputOutput)]
    [PropertyBehavior(false)]
    // No [UseSpecial] attribute, because underlying C# automatic code is the same.
    public DateTime TimestampLocal
    {
        // TimestampLocal and Timestamp read and write the same timestamp held in _vtq. This
        // property is hidden from designer and XML serialization so that the one value is
        // persisted only once, through Timestamp.
        get { return _vtq.TimestampLocal; }
        set
        {
            // The declared valid values here are the local instances, and the UTC ones are
            // declared invalid. Only values that pass IsValidTimeLocal get through.
            Contract.Requires<ArgumentException>(DAUtilities.IsValidTimeLocal(value));
            _vtq.TimestampLocal = value; 
        }
    }

    /// <summary>
    /// Gets or sets the data value.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [CanBeNull]
    [Category("Input/Output")]
    [Description("Gets or sets the data value.")]
    [DefaultValue(null)]
    [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValue(null)]
    [ArgumentDirections(ArgumentDirections.InputOutput)]
    [PropertyBehavior(true)]
    // No [UseSpecial] attribute, because underlying C# automatic code is the same.
    public object Value
    {
        get { return _vtq.Value; }
        // Null is declared as a valid value, so no check is made here.
        set { _vtq.Value = value; }
    }

    /// <summary>
    /// Gets or sets a DAVtq (value, timestamp and quality).
    /// </summary>
    /// <exception cref="System.ArgumentNullException">
    /// <i>value</i> is <b>null</b>.
    /// </exception>
    [RefreshProperties(RefreshProperties.All)]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
    [NotNull]
    [Category("Input/Output")]
    [Description("Gets or sets a DAVtq (value, timestamp and quality).")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAVtqInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ArgumentDirections(ArgumentDirections.InputOutput)]
    [PropertyBehavior(true)]
    public DAVtq Vtq
    {
        get { return _vtq; }
        [param: NotNull]
        set
        {
            // Rejecting null here keeps the rule that _vtq is never null, which every other getter
            // and setter depends on.
            Contract.Requires<ArgumentNullException>(value != null, "value");
            // This stores the caller's instance itself. Later sets of Quality, Timestamp,
            // TimestampLocal or Value write into that same object, so the caller sees those
            // changes.
            _vtq = value;
        }
    }

    //
    // Methods to reset a value to default
    //

    /// <summary>
    /// Resets the value of the <c>Quality</c> property in the design-time environment.
    /// </summary>
    private void ResetQuality()
    {
        // The reset goes through the public setter, so the same null check applies as for any
        // other caller.
        Quality = DefaultQuality;
    }

    //
    // Methods to tell the design-time environment if a value differs from default
    //

    /// <summary>
    /// Determines whether the <c>Quality</c> property value should be persisted.
    /// Used by design-time environment.
    /// </summary>
    /// <returns><b>true</b> if the property should be serialized, <b>false</b> otherwise.</returns>
    private bool ShouldSerializeQuality()
    {
        // Returning false leaves the property out of designer-generated code, so the default is
        // restored just by omitting it.
        return Quality != DefaultQuality;
    }

    /// <summary>
    /// Resets the value of the <c>Timestamp</c> property in the design-time environment.
    /// </summary>
    private void ResetTimestamp()
    {
        // The default timestamp has to pass IsValidTime, or resetting throws ArgumentException.
        Timestamp = DefaultTimestamp;
    }

    /// <summary>
    /// Determines whether the <c>Timestamp</c> property value should be persisted.
    /// Used by design-time environment.
    /// </summary>
    /// <returns><b>true</b> if the property should be serialized, <b>false</b> otherwise.</returns>
    private bool ShouldSerializeTimestamp()
    {
        return Timestamp != DefaultTimestamp;
    }

    /// <summary>
    /// Resets the value of the <c>TimestampLocal</c> property in the design-time environment.
    /// </summary>
    private void ResetTimestampLocal()
    {
        // This writes the same stored timestamp as ResetTimestamp does, so both resets change both
        // properties.
        TimestampLocal = DefaultTimestampLocal;
    }

    /// <summary>
    /// Determines whether the <c>TimestampLocal</c> property value should be persisted.
    /// Used by design-time environment.
    /// </summary>
    /// <returns><b>true</b> if the property should be serialized, <b>false</b> otherwise.</returns>
    private bool ShouldSerializeTimestampLocal()
    {
        // TimestampLocal is hidden from designer serialization, so this answer matters mostly to
        // property grids that show reset state.
        return TimestampLocal != DefaultTimestampLocal;
    }

    /// <summary>
    /// Resets the value of the <c>Vtq</c> property in the design-time environment.
    /// </summary>
    private void ResetVtq()
    {
        // This assigns the very instance that DefaultVtq returns. Any property set made afterwards
        // through this object writes into that instance.
        Vtq = DefaultVtq;
    }

    /// <summary>
    /// Determines whether the <c>Vtq</c> property value should be persisted.
    /// Used by design-time environment.
    /// </summary>
    /// <returns><b>true</b> if the property should be serialized, <b>false</b> otherwise.</returns>
    private bool ShouldSerializeVtq()
    {
        return Vtq != DefaultVtq;
    }
}

} // namespace BriviNex.EasyOpc.DataAccess.Connectivity
