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
    /// Represents a set of parameters for the UA Smart client engine.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Instances("BriviNex.EasyOpcUAFactory.UASmartEngineParametersInstances, BriviNex.EasyOpcUAFactory, " + SolutionInfo.FullVersionAndToken)]
    [Instances(typeof(UASmartEngineParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UASmartEngineParameters : UAClientEngineParameters
    {
        /// <summary>
        /// Default value for the <see cref="GarbageCollectionPeriod"/> property.
        /// </summary>
        public const Int32 DefaultGarbageCollectionPeriod = 2 * 1000; // (2 seconds)

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartEngineParameters"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartEngineParameters()
        {
            // Nothing explicit here.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartEngineParameters"/> class as a copy of the
        /// specified <see cref="UAClientEngineParameters"/> instance.
        /// </summary>
        /// <param name="clientEngineParameters">The client engine parameters.</param>
        /// <remarks>
        /// Uses default values for the properties that are not part of the
        /// <paramref name="clientEngineParameters">client engine parameters</paramref>.
        /// </remarks>
        public UASmartEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
            : base(clientEngineParameters)
        {
            // The base copy constructor has already run when this check executes, so a null
            // argument fails there first; this line only states the precondition.
            ContractUtils.RequiresNotNull(clientEngineParameters, "clientEngineParameters");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartEngineParameters"/> class as a copy of the
        /// specified <see cref="UASmartEngineParameters"/> instance.
        /// </summary>
        /// <param name="smartEngineParameters">The set of parameters.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartEngineParameters([NotNull] UASmartEngineParameters smartEngineParameters)
            : this((UAClientEngineParameters) smartEngineParameters)
        {
            // The cast picks the UAClientEngineParameters overload, so the base properties are
            // copied there, and GarbageCollectionPeriod is copied from the source here.
            ContractUtils.RequiresNotNull(smartEngineParameters, "smartEngineParameters");
            GarbageCollectionPeriod = smartEngineParameters.GarbageCollectionPeriod;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            // This calls the static Object.Equals, which treats two nulls as equal and one null as
            // unequal, then defers to the overridden Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.
        /// </summary>
        [DefaultValue(DefaultGarbageCollectionPeriod)]
        [Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, " + SolutionInfo.FullVersionAndToken,
            typeof(System.Drawing.Design.UITypeEditor))]
        public Int32 GarbageCollectionPeriod { get; set; }

        #region 'object' overrides

        /// <summary>
        /// Test for equality with another object.
        /// </summary>
        /// <param name="obj">The other object to test for equality.</param>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            // Equals must stay consistent with GetHashCode; both include GarbageCollectionPeriod
            // along with the base members.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so an instance of a derived type is never equal to
            // one of this type, even with matching members.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UASmartEngineParameters) obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                Int32 result = base.GetHashCode();
                // The base hash is multiplied by a prime and XORed with the period, and unchecked
                // lets the product wrap. For example, with a base hash of 1 and a period of 2000,
                // the result is 397 ^ 2000.
                result = (result * 397) ^ GarbageCollectionPeriod;
                return result;
            }
        }

        #endregion
        #region 'UAClientEngineParameters' overrides

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public override void Reset()
        {
            // The base is reset first, so the base properties get their defaults before this class
            // sets its own.
            base.Reset();

            GarbageCollectionPeriod = DefaultGarbageCollectionPeriod;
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
        protected Boolean MembersEqual([NotNull] UASmartEngineParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // The leading "true" lets each compared member sit on its own "&&" line, so a new
            // property is added by appending one line.
            return
                true
                && base.MembersEqual(other)
                && (GarbageCollectionPeriod == other.GarbageCollectionPeriod)
                ;
        }

        #endregion
    }
}
