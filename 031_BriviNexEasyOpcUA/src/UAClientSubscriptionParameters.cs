using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies controlling of the client subscription.
    /// </summary>
    [Serializable]
    #region Attributes
    [BaseLib.Annotations.Designable]
    #region Design-Time Support
    #if BASELIBDESIGN
    // No need to specify the editor properly, as we have our own designers
    [System.ComponentModel.Editor("System.Windows.Forms.Design.WindowsFormsComponentEditor, System.Design", typeof(System.ComponentModel.ComponentEditor))]
    #endif
    #endregion // Design-Time Support
    #region Testing Support
    #if UNITTESTLIB
    [BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Instances(typeof(UAClientSubscriptionParameters))]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #if BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester(typeof(UnitTestLib.Testers.BinarySerializationTester))]
    #endif // BRIVINEXASSEMBLING || BASELIBCONVERT
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    #endif
    #endregion
    #endregion
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UAClientSubscriptionParameters
    {
        #region Public Constants

        /// <summary>
        /// Specifies the default value for the <see cref="AllowPublishTimeAhead"/> property.
        /// </summary>
        public const bool DefaultAllowPublishTimeAhead = true;

        /// <summary>
        /// Specifies default value for the <see cref="AllowPublishTimeStale"/> property.
        /// </summary>
        public const bool DefaultAllowPublishTimeStale = true;

        /// <summary>
        /// Specifies default value for the <see cref="CheckSubscriptionId"/> property.
        /// </summary>
        public const bool DefaultCheckSubscriptionId = false;

        /// <summary>
        /// Specifies default value for the <see cref="RetrialDelay"/> property.
        /// </summary>
        public const int DefaultRetrialDelay = 180000;

        /// <summary>
        /// Specifies default value for the <see cref="RequireMinimumRevisedLifetimeCount"/> property.
        /// </summary>
        public const bool DefaultRequireMinimumRevisedLifetimeCount = false;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UAClientSubscriptionParameters()
        {
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientSubscriptionParameters([JetBrains.Annotations.NotNull] UAClientSubscriptionParameters clientSubscriptionParameters)
        {
            if (clientSubscriptionParameters == null)
                throw new ArgumentNullException(nameof(clientSubscriptionParameters));
            // /precondition value != null/

            AllowPublishTimeAhead = clientSubscriptionParameters.AllowPublishTimeAhead;
            AllowPublishTimeStale = clientSubscriptionParameters.AllowPublishTimeStale;
            CheckSubscriptionId = clientSubscriptionParameters.CheckSubscriptionId;
            RequireMinimumRevisedLifetimeCount = clientSubscriptionParameters.RequireMinimumRevisedLifetimeCount;
            RetrialDelay = clientSubscriptionParameters.RetrialDelay;
        }

        #endregion

        #region Operators (and helper class)

        /// <summary>
        /// Instance with all default settings and values.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public static UAClientSubscriptionParameters Default
        {
            get { return new UAClientSubscriptionParameters(); }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([JetBrains.Annotations.CanBeNull] UAClientSubscriptionParameters left, [JetBrains.Annotations.CanBeNull] UAClientSubscriptionParameters right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([JetBrains.Annotations.CanBeNull] UAClientSubscriptionParameters left, [JetBrains.Annotations.CanBeNull] UAClientSubscriptionParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Determines whether notification messages with publish time that is too much ahead will be accepted for processing.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Determines whether notification messages with publish time that is too much ahead will be accepted for processing.")]
        public bool AllowPublishTimeAhead { get; set; }

        /// <summary>
        /// Determines whether notification messages with publish time that is too much stale will be accepted for processing.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Determines whether notification messages with publish time that is too much stale will be accepted for processing.")]
        public bool AllowPublishTimeStale { get; set; }

        /// <summary>
        /// Whether the subscription ID is checked.
        /// </summary>
        [System.ComponentModel.Description("Check the subscription ID.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool CheckSubscriptionId{ get; set; }

        /// <summary>
        /// Specifies whether the revised lifetime count is required to be at least 3 times the revised keep-alive count.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.")]
        public bool RequireMinimumRevisedLifetimeCount { get; set; }

        /// <summary>
        /// A delay before the component will try to recreate the subscription (in milliseconds).
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultRetrialDelay)]
        [System.ComponentModel.Description("A delay before the component will try to recreate the subscription (in milliseconds).")]
        [System.ComponentModel.Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
        public int RetrialDelay { get; set; }

        #endregion

        #region Specialized Methods

        /// <summary>
        /// Specialized implementation of "equals" functionality.
        /// </summary>
        public override bool Equals([JetBrains.Annotations.CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAClientSubscriptionParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            result = (result*397) ^ AllowPublishTimeAhead.GetHashCode();
            result = (result*397) ^ AllowPublishTimeStale.GetHashCode();
            result = (result*397) ^ CheckSubscriptionId.GetHashCode();
            result = (result*397) ^ RequireMinimumRevisedLifetimeCount.GetHashCode();
            result = (result*397) ^ RetrialDelay;
            return result;
        }

        /// <summary>
        /// Resets the properties of the calling instance to their default values.
        /// </summary>
        public void Reset()
        {
            AllowPublishTimeAhead = true;
            AllowPublishTimeStale = true;
            CheckSubscriptionId = false;
            RequireMinimumRevisedLifetimeCount = false;
            RetrialDelay = DefaultRetrialDelay;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public override string ToString()
        {
            return String.Format(System.Globalization.CultureInfo.CurrentCulture,
                "{{{0}={1}}}",
                "RetrialDelay", RetrialDelay);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Auxiliary method for Equals().
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([JetBrains.Annotations.NotNull] UAClientSubscriptionParameters other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // /precondition value != null/

            return AllowPublishTimeAhead == other.AllowPublishTimeAhead &&
                   AllowPublishTimeStale == other.AllowPublishTimeStale &&
                   CheckSubscriptionId == other.CheckSubscriptionId &&
                   RequireMinimumRevisedLifetimeCount == other.RequireMinimumRevisedLifetimeCount &&
                   RetrialDelay == other.RetrialDelay;
        }

        #endregion
    }
}
