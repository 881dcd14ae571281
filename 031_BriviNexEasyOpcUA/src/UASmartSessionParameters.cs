using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Parameters for a "smart" UA session object.
    /// </summary>
    [Serializable]
    #region Attributes
    [BaseLib.Annotations.Designable]
    #region Testing Support
    #if UNITTESTLIB
    [BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken)]
    [BaseLib.Testing.Instances(typeof(UASmartSessionParameters))]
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
    public class UASmartSessionParameters : UAEnhancedSessionParameters
    {
        #region Public Constants

        /// <summary>
        /// Specifies default value for the <see cref="HoldPeriod"/> property.
        /// </summary>
        public const int DefaultHoldPeriod = 5000;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public UASmartSessionParameters([JetBrains.Annotations.NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : base(enhancedSessionParameters)
        {
            if (enhancedSessionParameters == null)
                throw new ArgumentNullException(nameof(enhancedSessionParameters));
            // /precondition value != null/
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters([JetBrains.Annotations.NotNull] UASmartSessionParameters smartSessionParameters)
            : this((UAEnhancedSessionParameters) smartSessionParameters)
        {
            if (smartSessionParameters == null)
                throw new ArgumentNullException(nameof(smartSessionParameters));
            // /precondition value != null/

            HoldPeriod = smartSessionParameters.HoldPeriod;
        }

        #endregion

        #region Operators (and helper class)

        /// <summary>
        /// Instance with all default settings and values.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        public new static UASmartSessionParameters Default
        {
            get { return new UASmartSessionParameters(); }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([JetBrains.Annotations.CanBeNull] UASmartSessionParameters left, [JetBrains.Annotations.CanBeNull] UASmartSessionParameters right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([JetBrains.Annotations.CanBeNull] UASmartSessionParameters left, [JetBrains.Annotations.CanBeNull] UASmartSessionParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// How long to preserve a session after the application releases it. A session may be reused during this time period.
        /// </summary>
        [System.ComponentModel.Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version="+BaseLib.Constants.AssemblyVersion+", Culture=neutral, PublicKeyToken="+BaseLib.Constants.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(DefaultHoldPeriod)]
        [System.ComponentModel.Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")]
        public int HoldPeriod { get; set; }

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
            return MembersEqual((UASmartSessionParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result*397) ^ HoldPeriod;
            return result;
        }

        /// <summary>
        /// Resets the properties of the calling instance to their default values.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            HoldPeriod = DefaultHoldPeriod;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Auxiliary method for Equals().
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([JetBrains.Annotations.NotNull] UASmartSessionParameters other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // /precondition value != null/

            return base.MembersEqual(other) &&
                HoldPeriod == other.HoldPeriod;
        }

        #endregion
    }
}
