namespace BriviNex.EasyOpc.UA
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Globalization;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Parameters of an OPC-UA client monitored item (<see cref="IUAClientMonitoredItem"/>).
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAClientMonitoredItemParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory," +
        " Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientMonitoredItemParameters
    {
        #region Self-initialization

        /// <summary>
        /// Resets to default values.
        /// </summary>
        public UAClientMonitoredItemParameters()
        {
            // Reset is the single place that assigns defaults, so the default constructor and
            // Default stay in step with it.
            Reset();
        }

        /// <summary>
        /// Copies the specified record.
        /// </summary>
        /// <param name="clientMonitoredItemParameters">The record to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientMonitoredItemParameters([NotNull] UAClientMonitoredItemParameters clientMonitoredItemParameters)
        {
            // Null is rejected with a contract failure before anything else runs.
            ContractUtils.RequiresNotNull(clientMonitoredItemParameters, "clientMonitoredItemParameters");

            CheckMonitoredItemId = clientMonitoredItemParameters.CheckMonitoredItemId;
            RequireValidRevisedSamplingInterval = clientMonitoredItemParameters.RequireValidRevisedSamplingInterval;
            RequireValidRevisedQueueSize = clientMonitoredItemParameters.RequireValidRevisedQueueSize;
            RetrialDelay = clientMonitoredItemParameters.RetrialDelay;
            SanitizeNotificationDataValue = clientMonitoredItemParameters.SanitizeNotificationDataValue;
        }

        #endregion

        #region Public static properties

        /// <summary>
        /// Gets the <see cref="UAClientMonitoredItemParameters"/> initialized with default values.
        /// </summary>
        [NotNull]
        public static UAClientMonitoredItemParameters Default
        {
            // A new instance is built on every read, so a caller can modify the result without
            // affecting later reads of Default.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAClientMonitoredItemParameters>();

                // Equal to, but never the same reference as, any earlier result of Default.
                return new UAClientMonitoredItemParameters();
            }
        }

        #endregion

        #region Equality and other comparisons

        /// <summary>
        /// Indicates whether the left object is equal to the right object.
        /// </summary>
        /// <param name="left">The left object to compare.</param>
        /// <param name="right">The right object to compare.</param>
        /// <returns><c>true</c> if the left value is equal to the right value; <c>false</c> otherwise.</returns>
        public static bool operator ==([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
        {
            // Two nulls compare equal and one null compares unequal. Otherwise this defers to the
            // virtual Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the left object is not equal to the right object.
        /// </summary>
        /// <param name="left">The left object to compare.</param>
        /// <param name="right">The right object to compare.</param>
        /// <returns><c>true</c> if the left value is not equal to the right value; <c>false</c> otherwise.</returns>
        public static bool operator !=([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
        {
            // The exact negation of ==.
            return !Equals(left, right);
        }

        /// <summary>
        /// Indicates whether this object is equal to another object.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if this value is equal to <paramref name="obj" />; <c>false</c> otherwise.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Any non-null instance is unequal to null.
            if (ReferenceEquals(null, obj)) return false;
            // The same reference is equal without comparing members.
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match is required, so derived and base instances are never equal.
            if (obj.GetType() != GetType()) return false;
            // The cast is guaranteed to succeed by the type check above.
            return MembersEqual((UAClientMonitoredItemParameters)obj);
        }

        /// <summary>
        /// Returns the hash code for this object.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Members are combined in a fixed order by multiplying by 397 and xoring. Changing the
            // order changes the values, and overflow wraps under default unchecked arithmetic.
            var hashCode = 0;
            hashCode = (hashCode * 397) ^ CheckMonitoredItemId.GetHashCode();
            hashCode = (hashCode * 397) ^ RequireValidRevisedSamplingInterval.GetHashCode();
            hashCode = (hashCode * 397) ^ RequireValidRevisedQueueSize.GetHashCode();
            // An int hashes to its own value, so the default folds in 60000.
            hashCode = (hashCode * 397) ^ RetrialDelay.GetHashCode();
            hashCode = (hashCode * 397) ^ SanitizeNotificationDataValue.GetHashCode();
            return hashCode;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Resets all members to their default values.
        /// </summary>
        public void Reset()
        {
            // Each public member is assigned here. A new member must also be added to MembersEqual
            // and GetHashCode so that equality and hashing cover it.
            CheckMonitoredItemId = DefaultCheckMonitoredItemId;
            RequireValidRevisedSamplingInterval = DefaultRequireValidRevisedSamplingInterval;
            RequireValidRevisedQueueSize = DefaultRequireValidRevisedQueueSize;
            // The default 60 * 1000 is 60000 ms, one minute between attempts to recreate the item.
            RetrialDelay = DefaultRetrialDelay;
            SanitizeNotificationDataValue = DefaultSanitizeNotificationDataValue;
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Returns a string that summarizes the main parameters of this instance.
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> summarizing the main parameters.</returns>
        [NotNull]
        public override string ToString()
        {
            // Doubled braces emit literal braces, so the defaults yield "{RetrialDelay=60000}".
            // Only the delay is shown, so equal strings do not imply equal records.
            return string.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}}}", RetrialDelay);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Does the member-wise comparison of the objects for equality.
        /// </summary>
        /// <param name="other">Another object to compare for equality with this one.</param>
        /// <returns><c>true</c> if all members match; <c>false</c> otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientMonitoredItemParameters other)
        {
            // Null is rejected. Equals reaches this only with a type-checked, non-null instance.
            ContractUtils.RequiresNotNull(other, "other");

            // The leading true keeps one member per && line, so members can be added or removed
            // independently.
            return
                true
                && (CheckMonitoredItemId == other.CheckMonitoredItemId)
                && (RequireValidRevisedSamplingInterval == other.RequireValidRevisedSamplingInterval)
                && (RequireValidRevisedQueueSize == other.RequireValidRevisedQueueSize)
                && (RetrialDelay == other.RetrialDelay)
                && (SanitizeNotificationDataValue == other.SanitizeNotificationDataValue)
                ;
        }

        #endregion

        /// <summary>
        /// Default value of the <see cref="CheckMonitoredItemId" /> property.
        /// </summary>
        public const bool DefaultCheckMonitoredItemId = false;

        /// <summary>
        /// Default value of the <see cref="RequireValidRevisedSamplingInterval" /> property.
        /// </summary>
        public const bool DefaultRequireValidRevisedSamplingInterval = false;

        /// <summary>
        /// Default value of the <see cref="RequireValidRevisedQueueSize" /> property.
        /// </summary>
        public const bool DefaultRequireValidRevisedQueueSize = false;

        /// <summary>
        /// Default value of the <see cref="RetrialDelay" /> property.
        /// </summary>
        public const int DefaultRetrialDelay = 60 * 1000;

        /// <summary>
        /// Default value of the <see cref="SanitizeNotificationDataValue" /> property.
        /// </summary>
        public const bool DefaultSanitizeNotificationDataValue = false;

        /// <summary>
        /// Check the monitored item ID.
        /// </summary>
        [Description("Check the monitored item ID.")]
        [DefaultValue(DefaultCheckMonitoredItemId)]
        public bool CheckMonitoredItemId { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid revised sampling interval.
        /// </summary>
        [Description("Enforce that the server provides a valid revised queue size.")]
        [DefaultValue(DefaultRequireValidRevisedSamplingInterval)]
        public bool RequireValidRevisedSamplingInterval { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid revised queue size.
        /// </summary>
        [Description("Enforce that the server provides a valid revised queue size.")]
        [DefaultValue(DefaultRequireValidRevisedQueueSize)]
        public bool RequireValidRevisedQueueSize { get; set; }

        /// <summary>
        /// A delay before the component will try to recreate the monitored item (in milliseconds).
        /// </summary>
        [Description("A delay before the component will try to recreate the monitored item (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultRetrialDelay)]
        [RefreshProperties(RefreshProperties.All)]
        public int RetrialDelay { get; set; }

        /// <summary>
        /// Sanitize the data value in notification messages.
        /// </summary>
        [Description("Sanitize the data value in notification messages.")]
        [DefaultValue(DefaultSanitizeNotificationDataValue)]
        public bool SanitizeNotificationDataValue { get; set; }
    }
}
