using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Data element read operation arguments.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class DAItemPointReadArguments : DAItemPointArguments
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        /// <seealso cref="DAItemPointArguments.DefaultQuality"/>
        /// <remarks>
        /// <para>When assigned a <b>null</b> value, an <see cref="ArgumentNullException"/> is thrown.</para>
        /// </remarks>
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAQualityInstances, " +
                     "BriviNex.EasyOpcClassicFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.Out)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets the quality.")]
        public new DAQuality Quality
        {
            get
            {
                // The non-null result follows from base.Quality, which returns a clone of the
                // stored quality.
                ContractUtils.EnsuresNotNullResult<DAQuality>();

                return base.Quality;
            }
            set
            {
                // Null is rejected here before the base setter, which performs the same check, is
                // reached.
                ContractUtils.RequiresNotNull(value, "value");

                base.Quality = value;
            }
        }

        /// <summary>
        /// Status information.
        /// </summary>
        [ValidValues(typeof(StatusInfo))]
        [DefaultValue(default(StatusInfo))]
        [Description("Status information.")]
        [ArgumentDirections(ArgumentDirections.Result)]
        [Category("Result")]
        [PropertyBehavior(true)]
        public StatusInfo StatusInfo { get; set; }

        /// <summary>
        /// Gets or sets the timestamp. In UTC.
        /// </summary>
        [PropertyBehavior(true)]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ArgumentDirections(ArgumentDirections.Out)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In UTC.")]
        public new DateTime Timestamp
        {
            // Pure forwarding; UTC validation happens in the base setter, so an invalid value
            // throws from there and the stored instant stays unchanged.
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        /// <summary>
        /// Gets or sets the timestamp. In local time.
        /// </summary>
        [PropertyBehavior(false)]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ArgumentDirections(ArgumentDirections.Out)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In local time.")]
        [XmlIgnore]
        public new DateTime TimestampLocal
        {
            // Same stored instant as Timestamp, seen in local time; the base setter validates with
            // DAUtilities.ValidateTimeLocal.
            get { return base.TimestampLocal; }
            set { base.TimestampLocal = value; }
        }

        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.Out)]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Gets or sets the data value.")]
        [CanBeNull]
        [Category("Input/Output")]
        [DefaultValue(null)]
        public new object Value
        {
            get { return base.Value; }
            // Forwards to the base, which writes only the value part; quality and timestamps keep
            // whatever they held.
            set { base.Value = value; }
        }

        /// <summary>
        /// Gets or sets a <see cref="DAVtq"/> (value, timestamp and quality).
        /// </summary>
        /// <seealso cref="DAItemPointArguments.DefaultVtq"/>
        /// <remarks>
        /// <para>When assigned a <b>null</b> value, an <see cref="ArgumentNullException"/> is thrown.</para>
        /// </remarks>
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAVtqInstances, " +
                     "BriviNex.EasyOpcClassicFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.Out)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets a DAVtq (value, timestamp and quality).")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
        public new DAVtq Vtq
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<DAVtq>();

                // The base getter already returns a clone, so callers get a copy here too.
                return base.Vtq;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");

                // The base setter stores a clone of value, replacing all three parts at once.
                base.Vtq = value;
            }
        }

        #endregion

        #region Predefined Settings Methods

        #region Assign Methods

        /// <summary>
        /// Assigns the specified DA VTQ result.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] DAVtqResult vtqResult)
        {
            ContractUtils.RequiresNotNull(vtqResult, "vtqResult");

            // The cast makes overload resolution choose the OperationResult overload; without it
            // this method would call itself. The common result parts are copied before the
            // DA-specific ones below.
            Assign((OperationResult)vtqResult);
            // Status is copied even when the read failed, so the caller always sees the outcome.
            StatusInfo = vtqResult.StatusInfo;
            // Only a successful result carrying a VTQ replaces the stored triple; after a failure,
            // or a success without a VTQ, the previous value, timestamp and quality stay. The Vtq
            // setter clones, so later changes to vtqResult.Vtq do not reach these arguments.
            if (vtqResult.Succeeded && (vtqResult.Vtq != null))
                Vtq = vtqResult.Vtq;
        }

        /// <summary>
        /// Assigns the specified value result.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] ValueResult valueResult)
        {
            ContractUtils.RequiresNotNull(valueResult, "valueResult");

            // Same cast as in the DAVtqResult overload, reaching the OperationResult overload
            // instead of recursing.
            Assign((OperationResult)valueResult);
            // Status is derived from the success flag alone: Succeeded true gives
            // StatusInfo.Normal, false gives StatusInfo.Error.
            StatusInfo = valueResult.Succeeded ? StatusInfo.Normal : StatusInfo.Error;
            // Only the value part is written: a successful result with Value 42 sets Value to 42
            // while Quality and Timestamp keep their earlier contents, and a failed result changes
            // nothing but the status.
            if (valueResult.Succeeded)
                Value = valueResult.Value;
        }

        #endregion

        #endregion

        /// <summary>
        /// Mirrors the base pair for the Quality redeclared here; both read the same stored quality
        /// through the forwarding property.
        /// </summary>
        private bool ShouldSerializeQuality()
        {
            return Quality != DefaultQuality;
        }

        private void ResetQuality()
        {
            // Assigns through the hiding setter, which forwards to the base setter and its null
            // check.
            Quality = DefaultQuality;
        }

        private bool ShouldSerializeTimestamp()
        {
            // Serialize only when the UTC timestamp differs from DefaultTimestamp.
            return Timestamp != DefaultTimestamp;
        }

        private void ResetTimestamp()
        {
            // Writes the default through the validating base setter.
            Timestamp = DefaultTimestamp;
        }

        private bool ShouldSerializeTimestampLocal()
        {
            // Local-time pair; it reflects the same stored instant as the Timestamp pair, so
            // resetting either view moves both.
            return TimestampLocal != DefaultTimestampLocal;
        }

        private void ResetTimestampLocal()
        {
            TimestampLocal = DefaultTimestampLocal;
        }

        private bool ShouldSerializeVtq()
        {
            // Compares a clone of the stored triple with DefaultVtq.
            return Vtq != DefaultVtq;
        }

        private void ResetVtq()
        {
            // Restores value, quality and timestamp together; the base setter stores a clone of
            // the shared default.
            Vtq = DefaultVtq;
        }
    }
}
