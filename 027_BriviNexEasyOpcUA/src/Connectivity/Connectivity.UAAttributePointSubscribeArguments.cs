/*
 * Specialises the attribute point arguments for subscribe-like operations. It redeclares
 * AttributeData, the four timestamps, StatusCode and Value with the new modifier, and each wrapper
 * delegates to the base property, so storage and validation stay in UAAttributePointArguments
 * while only the attribute metadata changes, with ArgumentDirections becoming In. It adds a
 * StatusInfo result and two Assign overloads that copy data in, one from a monitored item change
 * event and one from a ValueResult. Each Assign first passes its argument to an overload taking a
 * base type, then copies data only if the operation succeeded. Its own private ResetX and
 * ShouldSerializeX methods mirror the base set for the redeclared properties.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;

using BriviNex.EasyOpc.UA.OperationModel;

#endregion

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Arguments used by Subscribe-like operations on OPC UA data points where attributes can be
    /// specified in addition to the <see cref="ResultArguments.Value">Value</see>.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAAttributePointSubscribeArguments : UAAttributePointArguments
    {
        /// <summary>
        /// The attribute data property.
        /// </summary>
        [Description("The value of an attribute, together with status code and timestamps.")]
        [Category("Input/Output")]
        [NotNull]
        [ValidValues(typeof(UAAttributeData))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(true)]
        // ReSharper disable once RedundantOverriddenMember
        public new UAAttributeData AttributeData
        {
            // Because these members hide rather than override, code holding a
            // UAAttributePointArguments reference calls the base property and sees its metadata;
            // only references typed as this class reach these wrappers.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributeData>();
                // Storage stays in the base field, so both declarations always read the same
                // object.
                return base.AttributeData;
            }
            set
            {
                // Checked here as well; the base setter repeats the check, so the stored value is
                // never null either way.
                ContractUtils.RequiresNotNull(value, "value");
                base.AttributeData = value;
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
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(true)]
        // ReSharper disable once RedundantOverriddenMember
        public new DateTime ServerTimestamp
        {
            // Plain pass-through: the base getter and setter, including ValidateTime, do all the
            // work.
            get { return base.ServerTimestamp; }
            set { base.ServerTimestamp = value; }
        }

        /// <summary>
        /// The server timestamp property, in local time.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The server timestamp associated with the value. In local time.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(false)]
        // ReSharper disable once RedundantOverriddenMember
        public new DateTime ServerTimestampLocal
        {
            // Pass-through to the base local-time property and its ValidateTimeLocal check;
            // XmlIgnore keeps it out of XML here too.
            get { return base.ServerTimestampLocal; }
            set { base.ServerTimestampLocal = value; }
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
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(true)]
        // ReSharper disable once RedundantOverriddenMember
        public new DateTime SourceTimestamp
        {
            // Pass-through to the base SourceTimestamp, which validates and writes into the shared
            // AttributeData.
            get { return base.SourceTimestamp; }
            set { base.SourceTimestamp = value; }
        }

        /// <summary>
        /// The source timestamp property, in local time.
        /// </summary>
        /// <value>
        /// The value of the <see cref="AttributeData"/> sub-property.
        /// </value>
        [Description("The source timestamp associated with the value. In local time.")]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(false)]
        // ReSharper disable once RedundantOverriddenMember
        public new DateTime SourceTimestampLocal
        {
            // Pass-through to the base SourceTimestampLocal and its local-time validation.
            get { return base.SourceTimestampLocal; }
            set { base.SourceTimestampLocal = value; }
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
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(true)]
        public new UAStatusCode StatusCode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();
                // Returns the status from the base property, which reads it from the current
                // AttributeData.
                return base.StatusCode;
            }
            set
            {
                // Same null rule as the base setter, checked before delegating.
                ContractUtils.RequiresNotNull(value, "value");
                base.StatusCode = value;
            }
        }

        /// <summary>
        /// The status information property.
        /// </summary>
        [ValidValues(typeof(StatusInfo))]
        [Category("Result")]
        [Description("Status information.")]
        [DefaultValue(default(StatusInfo))]
        [ArgumentDirections(ArgumentDirections.Out)]
        [PropertyBehavior(true)]
        public StatusInfo StatusInfo { get; set; }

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
        [ArgumentDirections(ArgumentDirections.In)]
        [PropertyBehavior(true)]
        public new object Value
        {
            // base.Value is the base class override, which reads and writes the Value of the
            // attribute data object; null is accepted.
            get { return base.Value; }
            set { base.Value = value; }
        }

        /// <summary>
        /// Assigns properties from the <see cref="EasyUAMonitoredItemChangedEventArgs"/> object.
        /// </summary>
        /// <param name="easyUAMonitoredItemChangedEventArgs"> The <see cref="EasyUAMonitoredItemChangedEventArgs"/> object from which to assign properties. </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] EasyUAMonitoredItemChangedEventArgs easyUAMonitoredItemChangedEventArgs)
        {
            // Checked first, because the cast and the Succeeded and AttributeData reads below
            // dereference the argument.
            ContractUtils.RequiresNotNull(easyUAMonitoredItemChangedEventArgs, "easyUAMonitoredItemChangedEventArgs");

            // The cast selects the overload taking OperationEventArgs; without it, overload
            // resolution would pick this same method and recurse without end.
            Assign((OperationEventArgs)easyUAMonitoredItemChangedEventArgs);
            // Attribute data is taken only from a successful notification that carries it; on
            // failure or null data the previous AttributeData, with its value, status and
            // timestamps, stays in place. The event's instance is stored itself, with no copy made
            // here.
            if (easyUAMonitoredItemChangedEventArgs.Succeeded && (easyUAMonitoredItemChangedEventArgs.AttributeData != null))
                AttributeData = easyUAMonitoredItemChangedEventArgs.AttributeData;
        }

        /// <summary>
        /// Assigns properties from the <see cref="BriviNex.BaseLib.OperationModel.ValueResult"/> object.
        /// </summary>
        /// <param name="valueResult"> The <see cref="BriviNex.BaseLib.OperationModel.ValueResult"/> object from which to assign properties. </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] ValueResult valueResult)
        {
            // Checked first, because the cast and the Succeeded and Value reads below dereference
            // the argument.
            ContractUtils.RequiresNotNull(valueResult, "valueResult");

            // The cast to OperationResult picks that overload and avoids recursing into this one.
            Assign((OperationResult)valueResult);
            // Only Value is written on success; status code and timestamps keep what they held,
            // and a failed result leaves Value unchanged too.
            if (valueResult.Succeeded)
                Value = valueResult.Value;
        }

        /// <summary>
        /// Unlike the base reset, which builds a new UAAttributeData, this one assigns the instance
        /// returned by DefaultAttributeData.
        /// </summary>
        private void ResetAttributeData()
        {
            AttributeData = DefaultAttributeData;
        }

        /// <summary>
        /// Same test as the base class: AttributeData is persisted only when it differs from
        /// DefaultAttributeData.
        /// </summary>
        private bool ShouldSerializeAttributeData()
        {
            return AttributeData != DefaultAttributeData;
        }

        /// <summary>
        /// Assigns through this class's setter, which delegates to the base setter and its
        /// ValidateTime check.
        /// </summary>
        private void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        /// <summary>
        /// True when the server timestamp differs from DefaultServerTimestamp.
        /// </summary>
        private bool ShouldSerializeServerTimestamp()
        {
            return (ServerTimestamp != DefaultServerTimestamp);
        }

        /// <summary>
        /// Goes through the hiding setter down to the base ValidateTimeLocal check.
        /// </summary>
        private void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Compares the local server timestamp with its default to decide persistence.
        /// </summary>
        private bool ShouldSerializeServerTimestampLocal()
        {
            return (ServerTimestampLocal != DefaultServerTimestampLocal);
        }

        /// <summary>
        /// Restores DefaultSourceTimestamp via the setter chain to the base validation.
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
        /// Restores the local source default via the setter chain.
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
        /// Restores Good through this class's StatusCode setter, which passes it to the base
        /// setter.
        /// </summary>
        private void ResetStatusCode()
        {
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Persists the status code only when it is not Good.
        /// </summary>
        private bool ShouldSerializeStatusCode()
        {
            return (StatusCode != DefaultStatusCode);
        }
    }
}
