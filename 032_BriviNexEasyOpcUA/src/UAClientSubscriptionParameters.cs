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
    /// Parameters of an OPC-UA client subscription (<see cref="IUAClientSubscription"/>).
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
    [Instances(typeof(UAClientSubscriptionParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory," +
        " Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientSubscriptionParameters
    {
        #region Self-initialization

        /// <summary>
        /// Resets to default values.
        /// </summary>
        public UAClientSubscriptionParameters()
        {
            // Reset alone assigns the defaults, so the constructor and Default always agree with
            // it.
            Reset();
        }

        /// <summary>
        /// Copies the specified record.
        /// </summary>
        /// <param name="clientSubscriptionParameters">The record to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientSubscriptionParameters([NotNull] UAClientSubscriptionParameters clientSubscriptionParameters)
        {
            // Null is rejected with a contract failure.
            ContractUtils.RequiresNotNull(clientSubscriptionParameters, "clientSubscriptionParameters");
            AllowPublishTimeAhead = clientSubscriptionParameters.AllowPublishTimeAhead;
            AllowPublishTimeStale = clientSubscriptionParameters.AllowPublishTimeStale;
            CheckSubscriptionId = clientSubscriptionParameters.CheckSubscriptionId;
            RequireMinimumRevisedLifetimeCount = clientSubscriptionParameters.RequireMinimumRevisedLifetimeCount;
            RetrialDelay = clientSubscriptionParameters.RetrialDelay;
        }

        #endregion

        #region Public static properties

        /// <summary>
        /// Gets the <see cref="UAClientSubscriptionParameters"/> initialized with default values.
        /// </summary>
        [NotNull]
        public static UAClientSubscriptionParameters Default
        {
            // Each read constructs a new instance, so callers may mutate the result freely.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAClientSubscriptionParameters>();

                // The result is equal by value to every other Default result, but never the same
                // reference.
                return new UAClientSubscriptionParameters();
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
        public static bool operator ==([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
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
        public static bool operator !=([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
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
            // The same reference is equal without a member-wise comparison.
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match is required, so derived and base instances never compare
            // equal.
            if (obj.GetType() != GetType()) return false;
            // The cast is safe to perform after the type check above.
            return MembersEqual((UAClientSubscriptionParameters)obj);
        }

        /// <summary>
        /// Returns the hash code for this object.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Members are combined in a fixed order with multiply-by-397 and xor. Reordering
            // changes the values, and overflow wraps under default unchecked arithmetic.
            var hashCode = 0;
            // With both Allow flags true and CheckSubscriptionId false, the running value goes 1,
            // then 397 ^ 1 = 396, then 396 * 397 = 157212.
            hashCode = (hashCode * 397) ^ AllowPublishTimeAhead.GetHashCode();
            hashCode = (hashCode * 397) ^ AllowPublishTimeStale.GetHashCode();
            hashCode = (hashCode * 397) ^ CheckSubscriptionId.GetHashCode();
            hashCode = (hashCode * 397) ^ RequireMinimumRevisedLifetimeCount.GetHashCode();
            // The raw delay is xored in, so the default folds in 180000.
            hashCode = (hashCode * 397) ^ RetrialDelay;
            return hashCode;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Resets all members to their default values.
        /// </summary>
        public void Reset()
        {
            // Every public member is assigned here. A new member must also join MembersEqual and
            // GetHashCode.
            AllowPublishTimeAhead = DefaultAllowPublishTimeAhead;
            AllowPublishTimeStale = DefaultAllowPublishTimeStale;
            CheckSubscriptionId = DefaultCheckSubscriptionId;
            RequireMinimumRevisedLifetimeCount = DefaultRequireMinimumRevisedLifetimeCount;
            // The default 3 * 60 * 1000 is 180000 ms, three minutes before the subscription is
            // recreated.
            RetrialDelay = DefaultRetrialDelay;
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
            // Doubled braces emit literal braces, giving "{RetrialDelay=180000}" for defaults. The
            // flags are omitted, so the text does not identify the record.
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
        protected bool MembersEqual([NotNull] UAClientSubscriptionParameters other)
        {
            // Null is rejected. Equals calls this only with a non-null instance of the same type.
            ContractUtils.RequiresNotNull(other, "other");

            // The leading true keeps one member per && line, so members can be added or removed
            // without editing neighbours.
            return
                true
                && (AllowPublishTimeAhead == other.AllowPublishTimeAhead)
                && (AllowPublishTimeStale == other.AllowPublishTimeStale)
                && (CheckSubscriptionId == other.CheckSubscriptionId)
                && (RequireMinimumRevisedLifetimeCount == other.RequireMinimumRevisedLifetimeCount)
                && (RetrialDelay == other.RetrialDelay)
                ;
        }

        #endregion

        /// <summary>
        /// Default value of the <see cref="AllowPublishTimeAhead" /> property.
        /// </summary>
        public const bool DefaultAllowPublishTimeAhead = true;

        /// <summary>
        /// Default value of the <see cref="AllowPublishTimeStale" /> property.
        /// </summary>
        public const bool DefaultAllowPublishTimeStale = true;

        /// <summary>
        /// Default value of the <see cref="CheckSubscriptionId" /> property.
        /// </summary>
        public const bool DefaultCheckSubscriptionId = false;

        /// <summary>
        /// Default value of the <see cref="RetrialDelay" /> property.
        /// </summary>
        public const int DefaultRetrialDelay = 3 * 60 * 1000;

        /// <summary>
        /// Default value of the <see cref="RequireMinimumRevisedLifetimeCount" /> property.
        /// </summary>
        public const bool DefaultRequireMinimumRevisedLifetimeCount = false;

        /// <summary>
        /// Determines whether notification messages with publish time that is too much ahead will be accepted for processing.
        /// </summary>
        [Description("Determines whether notification messages with publish time that is too much ahead will be accepted for processing.")]
        [DefaultValue(DefaultAllowPublishTimeAhead)]
        public bool AllowPublishTimeAhead { get; set; }
        /// <summary>
        /// Determines whether notification messages with publish time that is too much stale will be accepted for processing.
        /// </summary>
        [Description("Determines whether notification messages with publish time that is too much stale will be accepted for processing.")]
        [DefaultValue(DefaultAllowPublishTimeStale)]
        public bool AllowPublishTimeStale { get; set; }

        /// <summary>
        /// Check the subscription ID.
        /// </summary>
        [Description("Check the subscription ID.")]
        [DefaultValue(DefaultCheckSubscriptionId)]
        public bool CheckSubscriptionId { get; set; }

        /// <summary>
        /// Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.
        /// </summary>
        [Description("Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.")]
        [DefaultValue(DefaultRequireMinimumRevisedLifetimeCount)]
        public bool RequireMinimumRevisedLifetimeCount { get; set; }

        /// <summary>
        /// A delay before the component will try to recreate the subscription (in milliseconds).
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(DefaultRetrialDelay)]
        [Description("A delay before the component will try to recreate the subscription (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int RetrialDelay { get; set; }
    }
}
