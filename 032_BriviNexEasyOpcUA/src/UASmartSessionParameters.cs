using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents parameters for creating, connecting and maintaining a smart session.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Designable]
    [Instances(typeof(UASmartSessionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances("BriviNex.EasyOpcUAFactory.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, " + SolutionInfo.FullVersionAndToken)]
    public class UASmartSessionParameters : UAEnhancedSessionParameters
    {
        /// <summary>
        /// Default value for the <see cref="HoldPeriod" /> property.
        /// </summary>
        public const Int32 DefaultHoldPeriod = 5 * 1000; // (5 seconds)

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSessionParameters"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters()
        {
            // Nothing explicit here.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSessionParameters"/> class as a copy of the
        /// specified <see cref="UAEnhancedSessionParameters"/> instance.
        /// </summary>
        /// <param name="enhancedSessionParameters">The session parameters.</param>
        /// <remarks>
        /// Uses default values for the properties that are not part of the
        /// <paramref name="enhancedSessionParameters">session parameters</paramref>.
        /// </remarks>
        public UASmartSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : base(enhancedSessionParameters)
        {
            // The base copy constructor has already run when this check executes, so a null
            // argument fails there first.
            ContractUtils.RequiresNotNull(enhancedSessionParameters, "enhancedSessionParameters");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSessionParameters"/> class as a copy of the
        /// specified <see cref="UASmartSessionParameters"/> instance.
        /// </summary>
        /// <param name="smartSessionParameters">The set of parameters.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters([NotNull] UASmartSessionParameters smartSessionParameters)
            : this((UAEnhancedSessionParameters) smartSessionParameters)
        {
            // The cast selects the UAEnhancedSessionParameters overload for the inherited
            // settings; HoldPeriod is copied here.
            ContractUtils.RequiresNotNull(smartSessionParameters, "smartSessionParameters");
            HoldPeriod = smartSessionParameters.HoldPeriod;
        }

        /// <summary>
        /// Gets the default instance of this type.
        /// </summary>
        [NotNull]
        public static UASmartSessionParameters Default
        {
            get
            {
                // Each read returns a new instance, so a caller can change the result without
                // affecting other callers.
                ContractUtils.EnsuresNotNullResult<UASmartSessionParameters>();

                return new UASmartSessionParameters();
            }
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
        {
            // This calls the static Object.Equals, which handles nulls on either side before
            // calling the overridden Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// In milliseconds. After a session object is released, it will be maintained at least for the time period specified here.
        /// </summary>
        [DefaultValue(DefaultHoldPeriod)]
        [Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, " + SolutionInfo.FullVersionAndToken,
            typeof(System.Drawing.Design.UITypeEditor))]
        public Int32 HoldPeriod { get; set; }


        #region 'object' overrides

        /// <summary>
        /// Test for equality with another object.
        /// </summary>
        /// <param name="obj">The other object to test for equality.</param>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            // Equality covers the base members plus HoldPeriod, matching GetHashCode, so equal
            // instances hash alike.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact runtime type match is required; a derived instance never equals a base
            // instance.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UASmartSessionParameters) obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                Int32 result = base.GetHashCode();
                // The value wraps under unchecked arithmetic. For example, a base hash of 0 with
                // the default hold of 5000 gives 0 * 397 ^ 5000 = 5000.
                result = (result * 397) ^ HoldPeriod;
                return result;
            }
        }

        #endregion
        #region 'UAEnhancedSessionParameters' overrides

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public override void Reset()
        {
            // The base defaults are applied before HoldPeriod is reset, keeping the same order as
            // the other parameter classes.
            base.Reset();

            // Own
            HoldPeriod = DefaultHoldPeriod;
        }

        #endregion
        #region Non-public members

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the other instance.
        /// </summary>
        /// <param name="other">The other instance to compare with this instance.</param>
        /// <returns>
        /// True if the two instances are equal.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected Boolean MembersEqual([NotNull] UASmartSessionParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // The leading "true" keeps every compared member on its own "&&" line.
            return
                true
                && base.MembersEqual(other)
                && (HoldPeriod == other.HoldPeriod)
                ;
        }

        #endregion
    }
}
