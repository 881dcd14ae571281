/*
 * Argument object for a subscribe operation on one data-access item point. It redeclares quality,
 * UTC and local timestamps, value and VTQ over the DAItemPointArguments base and adds a StatusInfo
 * result. Attributes feed property grids and test tooling with categories, descriptions, valid and
 * invalid sample values, and whether each property is input, output or both. Assign turns an
 * item-changed notification into a VTQ result and copies its status and, on success, its VTQ into
 * these properties. The private Reset and ShouldSerialize pairs follow the System.ComponentModel
 * naming convention, so designers find them by reflection to reset a property or decide whether to
 * persist it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Defines arguments for the Subscribe method.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class DAItemPointSubscribeArguments : DAItemPointArguments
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
        [ArgumentDirections(ArgumentDirections.InOut)]
        [RefreshProperties(RefreshProperties.All)]
        public DAQuality Quality
        {
            get
            {
                // States the postcondition that the quality handed out is never null; the value
                // itself is kept by the base class.
                ContractUtils.EnsuresNotNullResult<DAQuality>();
                return base.Quality;
            }

            set
            {
                // Null is refused here, which matches the InvalidValue attribute expecting
                // ArgumentNullException for a null quality.
                ContractUtils.RequiresNotNull(value, "value");
                base.Quality = value;
            }
        }

        /// <summary>
        /// Status information.
        /// </summary>
        [Category("Result")]
        [Description("Status information.")]
        [ValidValues(typeof(StatusInfo))]
        [DefaultValue(StatusInfo.Unknown)]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.Out)]
        public StatusInfo StatusInfo { get; set; }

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
        [ArgumentDirections(ArgumentDirections.InOut)]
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
        [ArgumentDirections(ArgumentDirections.InOut)]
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
        [ArgumentDirections(ArgumentDirections.InOut)]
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
                // Callers may rely on getting a non-null VTQ from the base storage.
                ContractUtils.EnsuresNotNullResult<DAVtq>();
                return base.Vtq;
            }

            set
            {
                // Refusing null keeps the base from holding a missing VTQ, and Assign relies on
                // this by skipping the setter when no VTQ is present.
                ContractUtils.RequiresNotNull(value, "value");
                base.Vtq = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Assigns an <see cref="EasyDAItemChangedEventArgs">EasyDAItemChangedEventArgs</see>.
        /// </summary>
        /// <param name="easyDAItemChangedEventArgs"><see cref="EasyDAItemChangedEventArgs">EasyDAItemChangedEventArgs</see> to assign.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Assign([NotNull] EasyDAItemChangedEventArgs easyDAItemChangedEventArgs)
        {
            // A null notification is refused before any property is touched, so such a call leaves
            // these arguments unchanged.
            ContractUtils.RequiresNotNull(easyDAItemChangedEventArgs, "easyDAItemChangedEventArgs");

            // The change becomes a VTQ result: an error result when the change carries an exception.
            DAVtqResult vtqResult = EasyDAItemChangedEventArgs.ToDAVtqResult(easyDAItemChangedEventArgs);
            // The result-based overload runs first, and the assignments after it set StatusInfo
            // and possibly Vtq, so their values win over anything that overload wrote to them.
            Assign(vtqResult);
            // StatusInfo is copied even for a failed result, so callers still see the outcome when
            // Vtq is left alone.
            StatusInfo = vtqResult.StatusInfo;
            // Vtq is replaced only for a successful result that carries a VTQ, since the setter
            // refuses null. Example: a result reporting failure updates StatusInfo, and Vtq keeps
            // its earlier value.
            if (vtqResult.Succeeded && (vtqResult.Vtq != null))
                Vtq = vtqResult.Vtq;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Found by reflection when a designer resets Quality, and it restores the base
        /// DefaultQuality through the property setter.
        /// </summary>
        private void ResetQuality()
        {
            Quality = DefaultQuality;
        }

        /// <summary>
        /// Quality is persisted only while it differs from DefaultQuality, which keeps default
        /// values out of generated code.
        /// </summary>
        private bool ShouldSerializeQuality()
        {
            return Quality != DefaultQuality;
        }

        /// <summary>
        /// The reset goes through the property, so the base Timestamp setter handles the default
        /// value like any other assignment.
        /// </summary>
        private void ResetTimestamp()
        {
            Timestamp = DefaultTimestamp;
        }

        private bool ShouldSerializeTimestamp()
        {
            // DateTime inequality compares ticks only and ignores Kind, so a value whose ticks
            // equal those of DefaultTimestamp counts as default and is not persisted, whatever its
            // Kind.
            return Timestamp != DefaultTimestamp;
        }

        private void ResetTimestampLocal()
        {
            // Resets through the setter, so the base TimestampLocal logic runs as it would for a
            // user assignment.
            TimestampLocal = DefaultTimestampLocal;
        }

        private bool ShouldSerializeTimestampLocal()
        {
            // Since TimestampLocal is XmlIgnore and designer-hidden, this result does not make it
            // persist; property grids use it only to mark a non-default value.
            return TimestampLocal != DefaultTimestampLocal;
        }

        private void ResetVtq()
        {
            // Found by reflection when a designer resets Vtq, and it assigns the base DefaultVtq
            // through the non-null setter.
            Vtq = DefaultVtq;
        }

        private bool ShouldSerializeVtq()
        {
            // The comparison uses the != operator of DAVtq, so what counts as equal to DefaultVtq
            // depends on that type.
            return Vtq != DefaultVtq;
        }

        #endregion
    }
}
