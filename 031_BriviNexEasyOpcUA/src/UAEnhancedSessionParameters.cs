using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA enhanced session parameters.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAEnhancedSessionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Annotations.Designable]
    public class UAEnhancedSessionParameters: UAClientSessionParameters
    {
        #region Constants

        /// <summary>The default retrial delay after a server shutdown is 10000 milliseconds.</summary>
        public const int DefaultServerShutdownRetrialDelay = 10000;
        
        /// <summary>The default sampling interval of the status subscription is 15000 milliseconds.</summary>
        public const int DefaultStatusSubscriptionSamplingInterval = 15000;
        
        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="enhancedSessionParameters">Enhanced session parameters whose values to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : this((UAClientSessionParameters) enhancedSessionParameters)
        {
            // The cast selects the conversion constructor, which copies the base-class values
            // first; without it the call would name this constructor itself. Only the two members
            // declared in this class are left to copy below.
            if (enhancedSessionParameters == null) throw new ArgumentNullException("enhancedSessionParameters");

            ServerShutdownRetrialDelay = enhancedSessionParameters.ServerShutdownRetrialDelay;
            // The copied interval goes through the setter's contract again, and a source whose
            // value was set through that setter already meets it.
            StatusSubscriptionSamplingInterval = enhancedSessionParameters.StatusSubscriptionSamplingInterval;
        }

        /// <summary>
        /// Conversion constructor.
        /// </summary>
        /// <param name="clientSessionParameters">Client session parameters whose values to copy.</param>
        public UAEnhancedSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
            : base(clientSessionParameters)
        {
            if (clientSessionParameters == null) throw new ArgumentNullException("clientSessionParameters");
        }

        /// <summary>
        /// Creates new instance of the <see cref="UAEnhancedSessionParameters"/> class with its properties set to their
        /// default values.
        /// </summary>
        [NotNull]
        public static UAEnhancedSessionParameters Default
        {
            // Builds a fresh instance on every read, so changing the returned object never alters
            // what later reads return.
            get { return new UAEnhancedSessionParameters(); }
        }

        public static bool operator ==([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
        {
            // The static object.Equals returns true for two nulls, false when only one side is
            // null, and otherwise calls the virtual Equals below.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Retrial delay after server shutdown (in milliseconds).
        /// </summary>
        [DefaultValue(DefaultServerShutdownRetrialDelay)]
        [Description("Retrial delay after server shutdown (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        public int ServerShutdownRetrialDelay { get; set; }

        /// <summary>
        /// How frequently the client samples the server status information (in milliseconds).
        /// </summary>
        [DefaultValue(DefaultStatusSubscriptionSamplingInterval)]
        [Description("How frequently the client samples the server status information (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        public int StatusSubscriptionSamplingInterval
        {
            get { return this.statusSubscriptionSamplingInterval; }
            set
            {
                // Verify arguments
                Contract.Requires(UAUtilities.IsValidSamplingInterval(value));

                // The setter is the only writer of this field, so the contract above guards every
                // stored value. ServerShutdownRetrialDelay has no such check and takes any int,
                // including zero or negative values.
                this.statusSubscriptionSamplingInterval = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Test for equality with another object.
        /// </summary>
        /// <param name="obj">The object to test for equality with the current instance.</param>
        /// <returns>True if <c>obj</c> is known to be either equal to, or does not differ from, the current instance.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type match keeps Equals symmetric: a derived-class instance never equals
            // an instance of this class. It also guarantees that the cast below succeeds.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((UAEnhancedSessionParameters)obj);
        }

        /// <summary>
        /// Calculates and returns the <see cref="object"/>'s hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Members are folded in the same order as in MembersEqual; a member added there must
            // be added here too, so equal instances keep equal hashes. Multiplication wraps in the
            // default unchecked context. With a base hash of 0 and the defaults: 0 ^ 10000 =
            // 10000; 10000 * 397 = 3970000; 3970000 ^ 15000 = 3975496. The hash changes whenever a
            // property changes, so an instance used as a dictionary key must not be modified.
            int result = base.GetHashCode();
            result = (result*397) ^ ServerShutdownRetrialDelay;
            result = (result*397) ^ StatusSubscriptionSamplingInterval;
            return result;
        }

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public override void Reset()
        {
            // The base resets its own members first. The interval default goes through the checked
            // setter, so it must itself be a valid sampling interval.
            base.Reset();
            ServerShutdownRetrialDelay = DefaultServerShutdownRetrialDelay;
            StatusSubscriptionSamplingInterval = DefaultStatusSubscriptionSamplingInterval;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks if all member variables of this instance are equal to those of another instance.
        /// </summary>
        /// <param name="other">Other instance.</param>
        /// <returns>True if all members are equal.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAEnhancedSessionParameters other)
        {
            // Equals never passes null here; this check covers direct calls from derived classes.
            if (other == null) throw new ArgumentNullException("other");

            // This short-circuits: the members declared here are compared only when the base
            // members match.
            return base.MembersEqual(other)
                   && ServerShutdownRetrialDelay == other.ServerShutdownRetrialDelay
                   && StatusSubscriptionSamplingInterval == other.StatusSubscriptionSamplingInterval;
        }

        #endregion

        #region Private Fields

        private int statusSubscriptionSamplingInterval;

        #endregion
    }
}
