#define CODE_ANALYSIS
using System;
#if !NETSTANDARD
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
#endif
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess;


namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Generic arguments for DAItemPoint Write and WriteRequest operations
    /// </summary>
    /// <seealso cref="DAItemPointReadArguments" />
#if !NETSTANDARD
    [ComVisible(false)]
#endif
    [CLSCompliant(true)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAItemPointWriteArguments : DAItemPointArguments
    {
        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        [Description("Gets or sets the quality.")]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAQualityInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.Input)]
        [InvalidValue(null, typeof(ArgumentNullException))]
#if !NETSTANDARD
        [RefreshProperties(RefreshProperties.All)]
#endif
        [Category("Input/Output")]
        [NotNull]
        [PropertyBehavior(true)]
        public new DAQuality Quality
        {
            get { return base.Quality; }
            set
            {
                System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(value != null, "value");
                base.Quality = value;
            }
        }

        private void ResetQuality()
        {
            Quality = DefaultQuality;
        }

        private bool ShouldSerializeQuality()
        {
            return (Quality != DefaultQuality);
        }

        /// <summary>
        /// Gets or sets the timestamp. In UTC.
        /// </summary>
        [Category("Input/Output")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.Input)]
        [PropertyBehavior(true)]
#if !NETSTANDARD
        [RefreshProperties(RefreshProperties.All)]
#endif
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the timestamp. In UTC.")]
        public new DateTime Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        private void ResetTimestamp()
        {
            Timestamp = DefaultTimestamp;
        }

        private bool ShouldSerializeTimestamp()
        {
            return (Timestamp != DefaultTimestamp);
        }

        /// <summary>
        /// Gets or sets the timestamp. In local time.
        /// </summary>
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [Category("Input/Output")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [XmlIgnore] // This is not really serializable, we use Timestamp
        [Description("Gets or sets the timestamp. In local time.")]
#if !NETSTANDARD
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
#endif
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [ArgumentDirections(ArgumentDirections.Input)]
        public new DateTime TimestampLocal
        {
            get { return base.TimestampLocal; }
            set { base.TimestampLocal = value; }
        }

        private void ResetTimestampLocal()
        {
            TimestampLocal = DefaultTimestampLocal;
        }

        private bool ShouldSerializeTimestampLocal()
        {
            return (TimestampLocal != DefaultTimestampLocal);
        }

        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        [Category("Input/Output")]
        [CanBeNull]
        [ArgumentDirections(ArgumentDirections.Input)]
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#if !NETSTANDARD
        [DefaultValue(null)]
#endif
        [Description("Gets or sets the data value.")]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        public new object Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        /// <summary>
        /// Gets or sets a DAVtq (value, timestamp and quality).
        /// </summary>
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAVtqInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#if !NETSTANDARD
        [RefreshProperties(RefreshProperties.All)]
#endif
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_DAVtq")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Category("Input/Output")]
        [Description("Gets or sets a DAVtq (value, timestamp and quality).")]
        [NotNull]
        [ArgumentDirections(ArgumentDirections.Output)]
        [PropertyBehavior(true)]
        public new DAVtq Vtq
        {
            get { return base.Vtq; }
            set
            {
                System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(value != null, "value");
                base.Vtq = value;
            }
        }

        private void ResetVtq()
        {
            Vtq = DefaultVtq;
        }

        private bool ShouldSerializeVtq()
        {
            return (Vtq != DefaultVtq);
        }
    }
}
