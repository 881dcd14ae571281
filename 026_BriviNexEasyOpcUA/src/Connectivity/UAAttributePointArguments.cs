/*
 * Exposes one OPC UA attribute reading (value, status code, server and source timestamps) as
 * separate properties of an abstract result-arguments object, all backed by the single
 * UAAttributeData instance held in _attributeData. AttributeData replaces that whole instance,
 * while the timestamp, StatusCode and Value properties read and write fields of whichever instance
 * is currently held, so assigning AttributeData changes what all of them report. The static
 * Default* properties forward to defaults defined on UAAttributeData. Private
 * ResetX/ShouldSerializeX pairs compare against those defaults, following the
 * System.ComponentModel naming convention that property descriptors and designers locate by
 * reflection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Arguments for any OPC UA point involving a UA attribute.
    /// </summary>
    /// <seealso cref="EasyUAPoint"/>
    /// <remarks>
    /// <para>
    /// Arguments are specific set of parameters for one specific single or multi point conveyor.
    /// For easier programming in Visual Studio integrated development environment, each argument represents just one object
    /// instead of each dimension of each conveyor parameter being represented by its own variable.
    /// </para>
    /// <para>
    /// Argument arrays are lists of points. For a given index in multiple arrays, corresponding positions hold parameters
    /// belonging to a point at that index.
    /// </para>
    /// <para>
    /// Result arguments are those arguments that represent the result of the conveyor operation.
    /// </para>
    /// <para>
    /// For successful completion of a conveyor, <see cref="ErrorArgumentsCore.Error"/> should be a reference to <see cref="Error.None"/> on <i>all</i> points,
    /// and an error descriptor must be provided in the argument otherwise.
    /// </para>
    /// </remarks>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [DefaultProperty("Value")]
    public abstract class UAAttributePointArguments : ResultArguments
    {
            /// <summary>
            /// Default value of the <see cref="AttributeData"/> argument.
            /// </summary>
            [NotNull]
            public static UAAttributeData DefaultAttributeData
            {
                // Returns the instance exposed as UAAttributeData.Null rather than a fresh object,
                // so ResetAttributeData makes AttributeData refer to that same object.
                get { return UAAttributeData.Null; }
            }

            /// <summary>
            /// Default value of the <see cref="ServerTimestamp"/> argument.
            /// </summary>
            public static DateTime DefaultServerTimestamp
            {
                // Each timestamp default is taken from UAAttributeData, so this class and the data
                // object agree on what counts as unset without keeping their own constants.
                get { return UAAttributeData.DefaultServerTimestamp; }
            }

            /// <summary>
            /// Default value of the <see cref="ServerTimestampLocal"/> argument.
            /// </summary>
            public static DateTime DefaultServerTimestampLocal
            {
                get { return UAAttributeData.DefaultServerTimestampLocal; }
            }

            /// <summary>
            /// Default value of the <see cref="SourceTimestamp"/> argument.
            /// </summary>
            public static DateTime DefaultSourceTimestamp
            {
            get { return UAAttributeData.DefaultSourceTimestamp; }
            }

            /// <summary>
            /// Default value of the <see cref="SourceTimestampLocal"/> argument.
            /// </summary>
            public static DateTime DefaultSourceTimestampLocal
            {
                get { return UAAttributeData.DefaultSourceTimestampLocal; }
            }

            /// <summary>
            /// Default value of the <see cref="StatusCode"/> argument.
            /// </summary>
            [NotNull]
            public static UAStatusCode DefaultStatusCode
            {
                // Used by ResetStatusCode and ShouldSerializeStatusCode as the baseline value.
                get { return UAAttributeData.DefaultStatusCode; }
            }


            /// <summary>
            /// Found by name by component-model property descriptors to support a designer's Reset
            /// command. It replaces the whole backing object, not just its fields.
            /// </summary>
            private void ResetAttributeData()
            {
                AttributeData = DefaultAttributeData;
            }

            /// <summary>
            /// Compares with the != operator of UAAttributeData. A true result tells designer
            /// serialization to persist AttributeData.
            /// </summary>
            private bool ShouldSerializeAttributeData()
            {
                return
                    AttributeData != DefaultAttributeData;
            }

            /// <summary>
            /// Writes through the ServerTimestamp setter, so the value still passes its IsValidTime
            /// precondition and lands in the currently held data object.
            /// </summary>
            private void ResetServerTimestamp()
            {
                ServerTimestamp = DefaultServerTimestamp;
            }

            /// <summary>
            /// A true result means ServerTimestamp differs from the shared default and should be
            /// persisted.
            /// </summary>
            private bool ShouldSerializeServerTimestamp()
            {
                return
                    ServerTimestamp != DefaultServerTimestamp;
            }

            /// <summary>
            /// Sets the local view back to its default. Because both views read from the same data
            /// object, this also affects what ServerTimestamp returns.
            /// </summary>
            private void ResetServerTimestampLocal()
            {
                ServerTimestampLocal = DefaultServerTimestampLocal;
            }

            /// <summary>
            /// ServerTimestampLocal is also marked XmlIgnore and hidden from designer
            /// serialization, so this check only affects tools that query the property descriptor
            /// directly.
            /// </summary>
            private bool ShouldSerializeServerTimestampLocal()
            {
                return
                    ServerTimestampLocal != DefaultServerTimestampLocal;
            }

            /// <summary>
            /// Writes through the SourceTimestamp setter and its IsValidTime check, into the
            /// currently held data object.
            /// </summary>
            private void ResetSourceTimestamp()
            {
                SourceTimestamp = DefaultSourceTimestamp;
            }

            private bool ShouldSerializeSourceTimestamp()
            {
                return
                    SourceTimestamp != DefaultSourceTimestamp;
            }

            private void ResetSourceTimestampLocal()
            {
                SourceTimestampLocal = DefaultSourceTimestampLocal;
            }

            /// <summary>
            /// SourceTimestampLocal mirrors SourceTimestamp, so both of them are either at their
            /// defaults or away from them together only if the two defaults describe the same
            /// instant.
            /// </summary>
            private bool ShouldSerializeSourceTimestampLocal()
            {
                return
                    SourceTimestampLocal != DefaultSourceTimestampLocal;
            }

            /// <summary>
            /// Goes through the StatusCode setter, so the default must be non-null to satisfy its
            /// precondition.
            /// </summary>
            private void ResetStatusCode()
            {
                StatusCode = DefaultStatusCode;
            }

            /// <summary>
            /// Paired with ResetStatusCode. A true result means a non-default status code is
            /// persisted.
            /// </summary>
            private bool ShouldSerializeStatusCode()
            {
                return
                    StatusCode != DefaultStatusCode;
            }


            /// <summary>
            /// Gets/sets the attribute data at given point.
            /// </summary>
            [PropertyBehavior(true)]
            [ValidValues(typeof(UAAttributeData))]
            [ValidValues("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValue(null, typeof(ArgumentNullException))]
            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The value of an attribute, together with status code and timestamps.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [NotNull]
            public UAAttributeData AttributeData
            {
                // Returns the live backing object, not a copy, so callers that modify it change
                // every derived property of this instance.
                get { return _attributeData; }
                // Null is rejected through Contract.Requires with ArgumentNullException, matching
                // the InvalidValue attribute. This keeps _attributeData non-null, so the other
                // properties can dereference it without checks.
                set { Contract.Requires<ArgumentNullException>(value != null, "value"); _attributeData = value; }
            }

            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The server timestamp associated with the value. In UTC.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [PropertyBehavior(true)]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            public virtual DateTime ServerTimestamp
            {
                // Reads from the held data object. After AttributeData is reassigned, this
                // reflects the new object.
                get { return _attributeData.ServerTimestamp; }
                set
                {
                    // The attributes above declare that UTC-kind values and boundary values are
                    // accepted, while Local and Unspecified kinds are listed as invalid with
                    // ArgumentException. UAUtilities.IsValidTime is the check applied at run time.
                    Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(value), "value");
                    _attributeData.ServerTimestamp = value;
                }
            }

            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The server timestamp associated with the value. In local time.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [PropertyBehavior(false)]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [XmlIgnore]
            public virtual DateTime ServerTimestampLocal
            {
                // This is a local-time view of the same data object as ServerTimestamp. It is
                // hidden from designer and XML serialization so that only the UTC form is
                // persisted.
                get { return _attributeData.ServerTimestampLocal; }
                set
                {
                    // Mirrors the UTC setter but uses IsValidTimeLocal. The attributes list
                    // Local-kind and boundary values as valid and UTC or Unspecified kinds as
                    // invalid.
                    Contract.Requires<ArgumentException>(UAUtilities.IsValidTimeLocal(value), "value");
                    _attributeData.ServerTimestampLocal = value;
                }
            }

            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The source timestamp associated with the value. In UTC.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [PropertyBehavior(true)]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            public virtual DateTime SourceTimestamp
            {
                // Reads the source timestamp from the held data object, alongside ServerTimestamp.
                get { return _attributeData.SourceTimestamp; }
                set
                {
                    // Applies the same UTC-kind rule as ServerTimestamp before writing into the
                    // data object.
                    Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(value), "value");
                    _attributeData.SourceTimestamp = value;
                }
            }

            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The source timestamp associated with the value. In local time.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [PropertyBehavior(false)]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [XmlIgnore]
            public virtual DateTime SourceTimestampLocal
            {
                // This is a local-time view of SourceTimestamp, excluded from XML and designer
                // serialization for the same reason as ServerTimestampLocal.
                get { return _attributeData.SourceTimestampLocal; }
                set
                {
                    // Uses the IsValidTimeLocal precondition, so a UTC or Unspecified DateTime is
                    // refused here.
                    Contract.Requires<ArgumentException>(UAUtilities.IsValidTimeLocal(value), "value");
                    _attributeData.SourceTimestampLocal = value;
                }
            }

            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The status code associated with the value.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [PropertyBehavior(true)]
            [ValidValues(typeof(UAStatusCode))]
            [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [InvalidValue(null, typeof(ArgumentNullException))]
            [NotNull]
            public UAStatusCode StatusCode
            {
                // Not virtual, unlike the timestamp properties, so derived classes cannot redirect
                // it.
                get { return _attributeData.StatusCode; }
                // Null is refused with ArgumentNullException before the status code is stored in
                // the held data object.
                set { Contract.Requires<ArgumentNullException>(value != null, "value"); _attributeData.StatusCode = value; }
            }

            /// <summary>
            /// Gets/sets the value of attribute data.
            /// </summary>
            /// <seealso cref="AttributeData"/>
            [Category("Input/Output")]
            [RefreshProperties(RefreshProperties.All)]
            [Description("The value of attribute data.")]
            [ArgumentDirections(ArgumentDirections.Inout)]
            [DefaultValue(null)]
            [PropertyBehavior(true)]
            [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
            [ValidValue(null)]
            [CanBeNull]
            public object Value
            {
                // Null is allowed, as ValidValue(null) and CanBeNull state. There is no
                // ShouldSerializeValue, so DefaultValue(null) is what component-model tools use to
                // decide whether Value is persisted or reset.
                get { return _attributeData.Value; } set { _attributeData.Value = value; }
            }


            /// <summary>
            /// Initialized inline with a new UAAttributeData, not DefaultAttributeData, so each
            /// instance starts with its own data object. DebuggerBrowsable.Never hides it from
            /// debugger views, leaving the properties above as the only visible route to it.
            /// </summary>
            [NotNull]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private UAAttributeData _attributeData = new UAAttributeData();

            /// <summary>
            /// Protected, so only derived point-argument classes can be instantiated. The backing
            /// data object is already created by the field initializer before this body runs.
            /// </summary>
            protected UAAttributePointArguments()
            {
            }
        }
}
