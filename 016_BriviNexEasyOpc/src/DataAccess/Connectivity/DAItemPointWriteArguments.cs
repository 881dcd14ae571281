/*
 * Argument object for a write to one data-access item point, together with a type converter for
 * DAItemPointWriteParameters. The argument class redeclares quality, UTC and local timestamps,
 * value and VTQ over the DAItemPointArguments base. Its attributes mark these as inputs, with the
 * VTQ as in and out, and list valid and invalid sample values for test tooling. The Tester
 * attribute names a tester for its default constructor. Its private Reset and ShouldSerialize
 * methods are found by reflection through the System.ComponentModel naming convention. The
 * converter lets designers expand a parameters object, build one from an empty string and emit it
 * in generated code as a parameterless constructor call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Defines arguments for DAItemPoint <i>write</i> operations, such as <see cref="EasyDAClient.Write">EasyDAClient.Write</see>.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAItemPointWriteArguments : DAItemPointArguments
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        [Category("Input/Output")]
        [Description("Gets or sets the quality.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAQualityInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.In)]
        [RefreshProperties(RefreshProperties.All)]
        public DAQuality Quality
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAQuality>();
                return default(DAQuality);
            }

            set { ContractUtils.RequiresNotNull(value, "value"); }
        }

        /// <summary>
        /// Gets or sets the timestamp. In UTC.
        /// </summary>
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In UTC.")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.In)]
        [RefreshProperties(RefreshProperties.All)]
        public DateTime Timestamp { get { return base.Timestamp; } set { base.Timestamp = value; } }

        /// <summary>
        /// Gets or sets the timestamp. In local time.
        /// </summary>
        /// <remarks>
        /// The property value is hidden from serialization.
        /// </remarks>
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In local time.")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [ArgumentDirections(ArgumentDirections.In)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        public DateTime TimestampLocal { get { return base.TimestampLocal; } set { base.TimestampLocal = value; } }

        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        [Category("Input/Output")]
        [Description("Gets or sets the data value.")]
        [CanBeNull]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(null)]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.In)]
        public object Value { get { return base.Value; } set { base.Value = value; } }

        /// <summary>
        /// Gets or sets a DAVtq (value, timestamp and quality).
        /// </summary>
        [Category("Input/Output")]
        [Description("Gets or sets a DAVtq (value, timestamp and quality).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAVtqInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.InOut)]
        [RefreshProperties(RefreshProperties.All)]
        public DAVtq Vtq
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAVtq>();
                return default(DAVtq);
            }

            set { ContractUtils.RequiresNotNull(value, "value"); }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Found by reflection when a designer resets Quality, and it assigns the base
        /// DefaultQuality through the property.
        /// </summary>
        private void ResetQuality()
        {
            Quality = DefaultQuality;
        }

        /// <summary>
        /// Reflection-based serializers and property grids call this to decide whether Quality is
        /// written out and shown as changed.
        /// </summary>
        private bool ShouldSerializeQuality()
        {
            return Quality != DefaultQuality;
        }

        /// <summary>
        /// Resets Timestamp to the base DefaultTimestamp through the setter, so the base handling
        /// of the value still applies.
        /// </summary>
        private void ResetTimestamp()
        {
            Timestamp = DefaultTimestamp;
        }

        private bool ShouldSerializeTimestamp()
        {
            // DateTime != compares ticks and ignores Kind. A UTC and a local value with the same
            // ticks are equal, so such a Timestamp counts as default and is not persisted.
            return Timestamp != DefaultTimestamp;
        }

        private void ResetTimestampLocal()
        {
            // Assigns DefaultTimestampLocal through the property, so the base TimestampLocal
            // setter runs on reset.
            TimestampLocal = DefaultTimestampLocal;
        }

        private bool ShouldSerializeTimestampLocal()
        {
            // TimestampLocal is XmlIgnore and has Hidden designer visibility, so this result does
            // not make it persist and only marks whether it differs from the default.
            return TimestampLocal != DefaultTimestampLocal;
        }

        private void ResetVtq()
        {
            // Found by reflection when a designer resets Vtq, and it assigns the base DefaultVtq
            // through the property.
            Vtq = DefaultVtq;
        }

        private bool ShouldSerializeVtq()
        {
            // Whether Vtq equals DefaultVtq depends on the != operator defined for DAVtq.
            return Vtq != DefaultVtq;
        }

        #endregion
    }

    /// <summary>
    /// Makes DAItemPointWriteParameters expandable in a property grid and lets designer code
    /// generation rebuild it through its constructor.
    /// </summary>
    internal class DAItemPointWriteParametersTypeConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Reporting InstanceDescriptor support is what lets code serializers call ConvertTo
            // for that target.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var asString = value as string;
            // An empty string gives a fresh default instance, and null, whitespace or other text
            // goes to the base converter.
            if (asString != null && asString == String.Empty)
            {
                return new DAItemPointWriteParameters();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value,
            Type destinationType)
        {
            var parameters = value as DAItemPointWriteParameters;
            // A non-null value of any other type throws before the destination is checked, so the
            // check covers every target; null passes through.
            if (value != null && parameters == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resource1.DAItemPointWriteParametersTypeConverter_ConvertTo_DAItemPointWriteParameters, value.GetType()), "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value gives an empty string, which ConvertFrom turns back into a default
                // instance.
                if (value == null)
                    return String.Empty;
                ConstructorInfo constructorInfo = typeof(DAItemPointWriteParameters).GetConstructor(Type.EmptyTypes);
                // The descriptor names only the public parameterless constructor, and isComplete
                // false tells the serializer to write the property values after construction.
                return new InstanceDescriptor(constructorInfo, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
