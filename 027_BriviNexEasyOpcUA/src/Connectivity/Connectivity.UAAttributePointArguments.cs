/*
 * Wraps a single UAAttributeData object so that operations on OPC UA data points can expose its
 * value, status code and server and source timestamps as separate properties. Each timestamp
 * property, StatusCode and Value read and write through that one object, held in _attributeData,
 * so replacing AttributeData changes what all the other properties report. Setters check their
 * input first: AttributeData and StatusCode reject null, UTC timestamps go through
 * UAUtilities.ValidateTime and local ones through UAUtilities.ValidateTimeLocal. The private
 * ResetX and ShouldSerializeX pairs follow the System.ComponentModel naming pattern, which
 * designers and serializers find by reflection to restore a default or to decide whether a
 * property is persisted.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Arguments used with operations on OPC UA data points where attributes can be specified in addition
    /// to the <see cref="ResultArguments.Value">Value</see>.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [DefaultProperty("Value")]
    public abstract class UAAttributePointArguments : ResultArguments
    {
        /// <summary>
        /// Default <see cref="AttributeData"/> property value.
        /// </summary>
        /// <seealso cref="AttributeData"/>
        [NotNull]
        public static UAAttributeData DefaultAttributeData
        {
            // Returns the instance exposed by UAAttributeData.DefaultInstance;
            // ShouldSerializeAttributeData compares the current AttributeData against this value.
            get
            {
                // Declares the postcondition that this getter never yields null, matching the
                // NotNull annotation on the property.
                ContractUtils.EnsuresNotNullResult<UAAttributeData>();
                return UAAttributeData.DefaultInstance;
            }
        }

        /// <summary>
        /// Default time for the ServerTimestamp property.
        /// </summary>
        public static DateTime DefaultServerTimestamp
        {
            // Delegates to UAAttributeData, so this class and UAAttributeData report the same
            // default; ResetServerTimestamp assigns it and ShouldSerializeServerTimestamp compares
            // against it.
            get { return UAAttributeData.DefaultServerTimestamp; }
        }

        /// <summary>
        /// Effective default time for the ServerTimestampLocal property.
        /// </summary>
        public static DateTime DefaultServerTimestampLocal
        {
            // Local-time counterpart of DefaultServerTimestamp, also read from UAAttributeData;
            // used by ResetServerTimestampLocal and ShouldSerializeServerTimestampLocal.
            get { return UAAttributeData.DefaultServerTimestampLocal; }
        }

        /// <summary>
        /// Effective default time for the SourceTimestamp property.
        /// </summary>
        public static DateTime DefaultSourceTimestamp
        {
            // Read from UAAttributeData like the other timestamp defaults; ResetSourceTimestamp
            // and ShouldSerializeSourceTimestamp rely on it.
            get { return UAAttributeData.DefaultSourceTimestamp; }
        }

        /// <summary>
        /// Default time for the SourceTimestampLocal property.
        /// </summary>
        public static DateTime DefaultSourceTimestampLocal
        {
            // Local-time source default, used by ResetSourceTimestampLocal and
            // ShouldSerializeSourceTimestampLocal.
            get { return UAAttributeData.DefaultSourceTimestampLocal; }
        }

        /// <summary>
        /// Default value for the StatusCode property.
        /// </summary>
        /// <seealso cref="StatusCode"/>
        [NotNull]
        public static UAStatusCode DefaultStatusCode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();
                // Good is the status that ResetStatusCode restores, and ShouldSerializeStatusCode
                // treats any other status as worth persisting.
                return UAStatusCode.Good;
            }
        }

        /// <summary>
        /// The attribute data property.
        /// </summary>
        [Description("The value of an attribute, together with status code and timestamps.")]
        [Category("Input/Output")]
        // ReSharper disable AssignNullToNotNullAttribute
        [NotNull]
        [ValidValues(typeof(UAAttributeData))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        // ReSharper restore AssignNullToNotNullAttribute
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(true)]
        public UAAttributeData AttributeData
        {
            get
            {
                // The postcondition holds because the field starts with a new instance and the
                // setter refuses null.
                ContractUtils.EnsuresNotNullResult<UAAttributeData>();
                return _attributeData;
            }
            set
            {
                // Refusing null here keeps the rule stated in ObjectInvariant, which every other
                // property depends on when it dereferences AttributeData.
                ContractUtils.RequiresNotNull(value, "value");
                // The given instance itself is stored, so later writes through ServerTimestamp,
                // StatusCode and the rest modify that same object.
                _attributeData = value;
            }
        }

        /// <summary>
        /// The server timestamp property, in UTC.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The server timestamp associated with the value. In UTC.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(true)]
        public DateTime ServerTimestamp
        {
            // XmlIgnore is absent on this UTC form, so it is the server timestamp that XML
            // serialization writes; the getter reads the current AttributeData and follows any
            // replacement of it.
            get { return AttributeData.ServerTimestamp; }
            set
            {
                // Validation runs before the write, so an invalid time leaves AttributeData
                // untouched; the attributes above list UTC and boundary times as valid and local
                // or unspecified-kind times as raising ArgumentException.
                UAUtilities.ValidateTime(value, "value");
                AttributeData.ServerTimestamp = value;
            }
        }

        /// <summary>
        /// The server timestamp property, in local time.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description(
            "The server timestamp associated with the value. In local time.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(false)]
        public DateTime ServerTimestampLocal
        {
            // XmlIgnore and DesignerSerializationVisibility.Hidden keep this local form out of XML
            // and designer-generated code; it is read from the same AttributeData as
            // ServerTimestamp.
            get { return AttributeData.ServerTimestampLocal; }
            set
            {
                // The local check; per the attributes, UTC and unspecified-kind values are listed
                // as raising ArgumentException, while local and boundary times are accepted.
                UAUtilities.ValidateTimeLocal(value, "value");
                AttributeData.ServerTimestampLocal = value;
            }
        }

        /// <summary>
        /// The source timestamp property, in UTC.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The source timestamp associated with the value. In UTC.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(true)]
        public DateTime SourceTimestamp
        {
            // Reads the source timestamp from the current AttributeData, so replacing
            // AttributeData changes the result.
            get { return AttributeData.SourceTimestamp; }
            set
            {
                // As with ServerTimestamp, the time is validated before it reaches AttributeData,
                // so a rejected value changes nothing.
                UAUtilities.ValidateTime(value, "value");
                AttributeData.SourceTimestamp = value;
            }
        }

        /// <summary>
        /// The source timestamp property, in local time.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description(
            "The source timestamp associated with the value. In local time.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(false)]
        public DateTime SourceTimestampLocal
        {
            // Kept out of XML and designer serialization by the attributes above, so only the UTC
            // SourceTimestamp is persisted through those paths.
            get { return AttributeData.SourceTimestampLocal; }
            set
            {
                // Local-time validation runs first; a UTC or unspecified-kind value is listed as
                // causing ArgumentException.
                UAUtilities.ValidateTimeLocal(value, "value");
                AttributeData.SourceTimestampLocal = value;
            }
        }

        /// <summary>
        /// The status code property.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The status code associated with the value.")]
        [Category("Input/Output")]
        [NotNull]
        [ValidValues(typeof(UAStatusCode))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(true)]
        public UAStatusCode StatusCode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();
                // Status comes from the current AttributeData; the postcondition promises a
                // non-null result.
                return AttributeData.StatusCode;
            }
            set
            {
                // Null is refused before AttributeData is touched, mirroring the AttributeData
                // setter.
                ContractUtils.RequiresNotNull(value, "value");
                AttributeData.StatusCode = value;
            }
        }

        /// <summary>
        /// Value property.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The value of attribute data.")]
        [Category("Input/Output")]
        [CanBeNull]
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValue(null)]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.OutIn)]
        [PropertyBehavior(true)]
        public override object Value
        {
            // Unlike the other properties, Value uses the _attributeData field directly rather
            // than the AttributeData property, so the getter's postcondition is not evaluated;
            // null is an accepted value here.
            get { return _attributeData.Value; }
            set { _attributeData.Value = value; }
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Code Contracts invariant: _attributeData is never null, which the field initializer
            // and the null check in the AttributeData setter maintain.
            Contract.Invariant(_attributeData != null);
        }

        /// <summary>
        /// Resets to a freshly constructed UAAttributeData, assigned through the property setter,
        /// rather than to the instance returned by DefaultAttributeData.
        /// </summary>
        private void ResetAttributeData()
        {
            AttributeData = new UAAttributeData();
        }

        /// <summary>
        /// AttributeData is persisted only when the != comparison finds it different from
        /// DefaultAttributeData.
        /// </summary>
        private bool ShouldSerializeAttributeData()
        {
            return AttributeData != DefaultAttributeData;
        }

        /// <summary>
        /// Each ResetX assigns through the public setter, so the default passes the same validation
        /// as any caller's value and lands in the current AttributeData.
        /// </summary>
        private void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        /// <summary>
        /// True whenever the server timestamp differs from DefaultServerTimestamp; a value equal to
        /// the default is left out.
        /// </summary>
        private bool ShouldSerializeServerTimestamp()
        {
            return (ServerTimestamp != DefaultServerTimestamp);
        }

        /// <summary>
        /// Goes through the ServerTimestampLocal setter, so ValidateTimeLocal checks the default.
        /// </summary>
        private void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Compares the local server timestamp with its default; equal means nothing to persist.
        /// </summary>
        private bool ShouldSerializeServerTimestampLocal()
        {
            return (ServerTimestampLocal != DefaultServerTimestampLocal);
        }

        /// <summary>
        /// Assigns DefaultSourceTimestamp through the setter and its ValidateTime check.
        /// </summary>
        private void ResetSourceTimestamp()
        {
            SourceTimestamp = DefaultSourceTimestamp;
        }

        /// <summary>
        /// Persists SourceTimestamp only when it differs from the default.
        /// </summary>
        private bool ShouldSerializeSourceTimestamp()
        {
            return (SourceTimestamp != DefaultSourceTimestamp);
        }

        /// <summary>
        /// Assigns DefaultSourceTimestampLocal through the local setter and its ValidateTimeLocal
        /// check.
        /// </summary>
        private void ResetSourceTimestampLocal()
        {
            SourceTimestampLocal = DefaultSourceTimestampLocal;
        }

        /// <summary>
        /// Persists SourceTimestampLocal only when it differs from its default.
        /// </summary>
        private bool ShouldSerializeSourceTimestampLocal()
        {
            return (SourceTimestampLocal != DefaultSourceTimestampLocal);
        }

        /// <summary>
        /// Restores Good through the StatusCode setter, which writes it into the current
        /// AttributeData.
        /// </summary>
        private void ResetStatusCode()
        {
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Persists the status code only when it differs from Good.
        /// </summary>
        private bool ShouldSerializeStatusCode()
        {
            return (StatusCode != DefaultStatusCode);
        }

        // -- Data --

        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributeData _attributeData = new UAAttributeData();
    }
}
