using JetBrains.Annotations;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Point operation arguments.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [DefaultProperty("Value")]
    public abstract class DAItemPointArguments : ResultArguments
    {
        #region Public Fields

        /// <summary>
        /// Gets the default <see cref="Quality"/> value, as a <see cref="DAQuality"/>. Is not <b>null</b>.
        /// </summary>
        /// <seealso cref="Quality"/>
        [NotNull]
        public static DAQuality DefaultQuality
        {
            [DebuggerStepThrough]
            get
            {
                // Code Contracts postcondition that the result is non-null; the value itself comes
                // from DAQuality.Default.
                ContractUtils.EnsuresNotNullResult<DAQuality>();

                return DAQuality.Default;
            }
        }

        /// <summary>
        /// Gets the default <see cref="Timestamp"/> value, as a <see cref="DateTime"/>.
        /// </summary>
        /// <seealso cref="Timestamp"/>
        public static DateTime DefaultTimestamp
        {
            // Forwards to DAVtq, so this default follows DAVtq's default; ShouldSerializeTimestamp
            // and ResetTimestamp compare against and restore this value.
            [DebuggerStepThrough]
            get { return DAVtq.DefaultTimestamp; }
        }

        /// <summary>
        /// Gets the default <see cref="TimestampLocal"/> value, as a <see cref="DateTime"/>.
        /// </summary>
        /// <seealso cref="TimestampLocal"/>
        public static DateTime DefaultTimestampLocal
        {
            // Local-time counterpart of DefaultTimestamp, also taken from DAVtq; used by
            // ShouldSerializeTimestampLocal and ResetTimestampLocal.
            [DebuggerStepThrough]
            get { return DAVtq.DefaultTimestampLocal; }
        }

        /// <summary>
        /// Gets the default <see cref="Vtq"/> value, as a <see cref="DAVtq"/>. Is not <b>null</b>.
        /// </summary>
        /// <seealso cref="Vtq"/>
        [NotNull]
        public static DAVtq DefaultVtq
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAVtq>();

                // ResetVtq passes this shared instance to the Vtq setter, which clones it, so the
                // shared default object is never stored in an instance.
                return DAVtq.Default;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Single backing store for Quality, Timestamp, TimestampLocal, Value and Vtq; it starts as
        /// a fresh DAVtq so every property is readable right after construction. Only the Vtq
        /// setter replaces it, and then with a clone.
        /// </summary>
        [NotNull] [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DAVtq _vtq = new DAVtq();

        #endregion

        #region ObjectInvariant Method

        /// <summary>
        /// Invariant method for the Code Contracts tooling; no code in this class calls it.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Holds because the field starts non-null and its only reassignment, in the Vtq
            // setter, rejects null before cloning.
            Contract.Invariant(_vtq != null);
        }

        #endregion

        /// <summary>
        /// Found by name under the System.ComponentModel ShouldSerialize + property name
        /// convention, so renaming Quality without renaming this method breaks the link. Returns
        /// true when the current quality differs from DefaultQuality.
        /// </summary>
        private bool ShouldSerializeQuality()
        {
            return Quality != DefaultQuality;
        }

        /// <summary>
        /// Reset companion for Quality; restores DefaultQuality through the setter and its null
        /// check.
        /// </summary>
        private void ResetQuality()
        {
            Quality = DefaultQuality;
        }

        /// <summary>
        /// Same convention for Timestamp: serialize only when the UTC timestamp differs from
        /// DefaultTimestamp.
        /// </summary>
        private bool ShouldSerializeTimestamp()
        {
            return Timestamp != DefaultTimestamp;
        }

        /// <summary>
        /// Goes through the Timestamp setter, so DefaultTimestamp is validated like any other
        /// assigned value.
        /// </summary>
        private void ResetTimestamp()
        {
            Timestamp = DefaultTimestamp;
        }

        /// <summary>
        /// Reads the same stored instant as Timestamp, so the answer changes whenever Timestamp is
        /// set.
        /// </summary>
        private bool ShouldSerializeTimestampLocal()
        {
            return TimestampLocal != DefaultTimestampLocal;
        }

        /// <summary>
        /// Resetting the local view also resets the UTC view, as both write the same DAVtq.
        /// </summary>
        private void ResetTimestampLocal()
        {
            TimestampLocal = DefaultTimestampLocal;
        }

        /// <summary>
        /// Compares a fresh clone from the Vtq getter with the shared default.
        /// </summary>
        private bool ShouldSerializeVtq()
        {
            return Vtq != DefaultVtq;
        }

        /// <summary>
        /// Replaces the whole triple, so value, quality and timestamp all return to their defaults
        /// at once.
        /// </summary>
        private void ResetVtq()
        {
            Vtq = DefaultVtq;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        /// <seealso cref="DefaultQuality"/>
        /// <remarks>
        /// <para>
        /// When assigned a <b>null</b> value, an <see cref="ArgumentNullException"/> is thrown.
        /// </para>
        /// </remarks>
        [NotNull]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAQualityInstances, " +
                     "BriviNex.EasyOpcClassicFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.InputOutput)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets the quality.")]
        public DAQuality Quality
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAQuality>();

                // Returns a clone so that changes made to the returned DAQuality do not reach the
                // stored triple.
                return (DAQuality)_vtq.Quality.Clone();
            }
            [DebuggerStepThrough]
            set
            {
                // Null is rejected with ArgumentNullException, matching the InvalidValue attribute
                // and keeping the stored quality non-null.
                ContractUtils.RequiresNotNull(value, "value");

                // The given instance is handed to DAVtq as is; unlike the Vtq setter, no clone is
                // taken at this level.
                _vtq.Quality = value;
            }
        }

        /// <summary>
        /// Gets or sets the timestamp. In local time.
        /// </summary>
        /// <seealso cref="DefaultTimestampLocal"/>
        /// <seealso cref="TimestampLocal"/>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [ArgumentDirections(ArgumentDirections.InputOutput)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In local time.")]
        [XmlIgnore]
        public DateTime TimestampLocal
        {
            // XmlIgnore and hidden designer serialization keep this view out of persisted output;
            // the instant is persisted only through Timestamp, which shares the same storage.
            [DebuggerStepThrough]
            get { return _vtq.TimestampLocal; }
            // Validation runs before storing, so an invalid DateTime leaves the previous timestamp
            // unchanged; the attributes list UTC-kind and unspecified-kind sample values as
            // invalid here.
            [DebuggerStepThrough]
            set { DAUtilities.ValidateTimeLocal(value, "value"); _vtq.TimestampLocal = value; }
        }

        /// <summary>
        /// Gets or sets the timestamp. In UTC.
        /// </summary>
        /// <seealso cref="DefaultTimestamp"/>
        /// <seealso cref="TimestampLocal"/>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, " +
                       "BriviNex.BaseLibFactory, " +
                       "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.InputOutput)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets the timestamp. In UTC.")]
        public DateTime Timestamp
        {
            [DebuggerStepThrough]
            get { return _vtq.Timestamp; }
            // Validated before storing; the attributes list local-kind and unspecified-kind
            // samples as rejected with ArgumentException, so UTC values are expected here.
            [DebuggerStepThrough]
            set { DAUtilities.ValidateTime(value, "value"); _vtq.Timestamp = value; }
        }

        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        [PropertyBehavior(true)]
        [ArgumentDirections(ArgumentDirections.InputOutput)]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, " +
                     "BriviNex.BaseLibFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets the data value.")]
        [CanBeNull]
        [Category("Input/Output")]
        [DefaultValue(null)]
        public object Value
        {
            [DebuggerStepThrough]
            get { return _vtq.Value; }
            // No validation: null is a valid value, and the object goes straight into the triple
            // without a copy at this level.
            [DebuggerStepThrough]
            set { _vtq.Value = value; }
        }

        /// <summary>
        /// Gets or sets a <see cref="DAVtq"/> (value, timestamp and quality).
        /// </summary>
        /// <seealso cref="DefaultVtq"/>
        /// <remarks>
        /// <para>
        /// When assigned a <b>null</b> value, an <see cref="ArgumentNullException"/> is thrown.
        /// </para>
        /// </remarks>
        [NotNull]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAVtqInstances, " +
                     "BriviNex.EasyOpcClassicFactory, " +
                     "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ArgumentDirections(ArgumentDirections.InputOutput)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Input/Output")]
        [Description("Gets or sets a DAVtq (value, timestamp and quality).")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_DAVtq")]
        public DAVtq Vtq
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAVtq>();

                // The clone keeps the stored triple private: edits to the returned DAVtq have no
                // effect on these arguments.
                return (DAVtq)_vtq.Clone();
            }
            set
            {
                // Checked first so that null yields ArgumentNullException rather than failing
                // inside value.Clone().
                ContractUtils.RequiresNotNull(value, "value");

                // Stores a copy, so the caller may keep modifying its own DAVtq without affecting
                // this instance; this is the only place the backing field is replaced.
                _vtq = (DAVtq)value.Clone();
            }
        }

        #endregion
    }
}
