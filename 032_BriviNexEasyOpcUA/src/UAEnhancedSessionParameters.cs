using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
//
// Enhanced parameters of a client session.
//
{
    [Serializable, Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAEnhancedSessionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEnhancedSessionParameters : UAClientSessionParameters
    {
        /// <summary>
        /// Delays are held in milliseconds; 10 seconds times 1000 gives 10000.
        /// </summary>
        public const int DefaultServerShutdownRetrialDelay = 10/*sec*/*1000;
        /// <summary>
        /// 15 seconds times 1000 gives a default sampling interval of 15000 milliseconds.
        /// </summary>
        public const int DefaultStatusSubscriptionSamplingInterval = 15/*sec*/*1000;

        #region Creation and destruction
        #region Constructors
        /// <summary>
        /// The constructor body is empty, so both properties start at zero rather than at their
        /// DefaultValue constants until Reset is called.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters()
        //
        // Default constructor.
        //
        {
        } // UAEnhancedSessionParameters

        /// <summary>
        /// The base constructor copies the client session settings; the two enhanced properties are
        /// not copied here and stay zero.
        /// </summary>
        public UAEnhancedSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
            : base(clientSessionParameters)
        //
        // Constructor with specific parameters.
        //
        {
            // The contract check runs after the base call, so a null argument reaches the base
            // constructor first.
            ContractUtils.RequiresNotNull(clientSessionParameters, "clientSessionParameters");
        } // UAEnhancedSessionParameters

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : this((UAClientSessionParameters)enhancedSessionParameters)
        //
        // Copy constructor.
        // Creates a deep copy of the enhancedSessionParameters parameter.
        //
        {
            // The cast routes the copy through the base-class constructor for the inherited
            // settings; the enhanced settings are copied below.
            ContractUtils.RequiresNotNull(enhancedSessionParameters, "enhancedSessionParameters");
            ServerShutdownRetrialDelay = enhancedSessionParameters.ServerShutdownRetrialDelay;
            StatusSubscriptionSamplingInterval = enhancedSessionParameters.StatusSubscriptionSamplingInterval;
        } // UAEnhancedSessionParameters
        #endregion
        #endregion

        #region Automatic properties
        [NotNull]
        public static UAEnhancedSessionParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEnhancedSessionParameters>();

                // A new instance is returned on every call, so callers can modify the result
                // without affecting later callers.
                return (new UAEnhancedSessionParameters());
            }
        } // Default
        #endregion

        #region Operators
        public static bool operator ==([CanBeNull] UAEnhancedSessionParameters left,
            [CanBeNull] UAEnhancedSessionParameters right)
        //
        // Equality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            // Static Equals handles null on either side before calling the virtual Equals
            // override.
            return (Equals(left, right));
        } // op_Equality

        public static bool operator !=([CanBeNull] UAEnhancedSessionParameters left,
            [CanBeNull] UAEnhancedSessionParameters right)
        //
        // Inequality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            return (!Equals(left, right));
        } // op_Inequality
        #endregion
        
        #region Properties
        [DefaultValue(DefaultServerShutdownRetrialDelay)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Retrial delay after server shutdown (in milliseconds).")]
        public int ServerShutdownRetrialDelay
        //
        // After "BadServerHalted" occurs, the client waits for this time before attempting to reconnect.
        //
        { get; set; }

        [DefaultValue(DefaultStatusSubscriptionSamplingInterval)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("How frequently the client samples the server status information (in milliseconds).")]
        public int StatusSubscriptionSamplingInterval
        //
        // Sampling interval for client session status monitoring subscription.
        //
        { get; set; }
        #endregion

        #region Equality, ToString and hash code overrides
        /// <summary>
        /// Equality requires the exact same runtime type, so a derived instance never equals a base
        /// instance with the same values.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        //
        // Determines whether the specified object is equivalent to the current object.
        //
        {
            if (ReferenceEquals(null, obj)) return (false);
            if (ReferenceEquals(this, obj)) return (true);
            // Different than usual, because of derived classes
            if (obj.GetType() != this.GetType()) return (false);
            // The inherited settings are compared by the base class, then the two enhanced
            // properties are compared here.
            return (base.Equals(obj) && MembersEqual((UAEnhancedSessionParameters)obj));
        } // Equals

        public override int GetHashCode()
        //
        // Returns a hash code for this instance.
        //
        {
            // Seeding from the base hash lets inherited settings contribute, matching Equals.
            int result = base.GetHashCode();
            unchecked
            {
                // Multiplying by the odd prime 397 before XOR keeps field order significant, and
                // overflow wraps silently inside unchecked.
                result = (result*397) ^ ServerShutdownRetrialDelay;
                result = (result*397) ^ StatusSubscriptionSamplingInterval;
                return (result);
            } // unchecked
        } // GetHashCode
        #endregion

        #region Utility methods
        public override void Reset()
        //
        // Restores the instance to the default state.
        //
        {
            // The base settings are reset first so the enhanced defaults are applied on top of a
            // consistent base state.
            base.Reset();

            ServerShutdownRetrialDelay = DefaultServerShutdownRetrialDelay;
            StatusSubscriptionSamplingInterval = DefaultStatusSubscriptionSamplingInterval;
        } // Reset

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAEnhancedSessionParameters other)
        //
        // Determines whether the members of this object are equal to the members of the specified object.
        //
        {
            ContractUtils.RequiresNotNull(other, "other");

            return (
                (ServerShutdownRetrialDelay == other.ServerShutdownRetrialDelay) &&
                (StatusSubscriptionSamplingInterval == other.StatusSubscriptionSamplingInterval));
        } // MembersEqual
        #endregion

        #region Contract invariants
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The sampling interval must always pass the library's validity test, so an
            // out-of-range value assigned to the property breaks the invariant.
            Contract.Invariant(UAUtilities.IsValidSamplingInterval(StatusSubscriptionSamplingInterval));
        } // ObjectInvariant
        #endregion

    } // UAEnhancedSessionParameters
} // BriviNex.EasyOpc.UA
