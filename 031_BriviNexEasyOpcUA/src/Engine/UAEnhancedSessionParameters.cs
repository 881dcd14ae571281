/*
 * Holds two session-level settings on top of the inherited client session parameters: a retry
 * delay after server shutdown and a sampling interval for server status. Both values are
 * range-checked in their setters. The copy constructor, Reset and XML reading all assign through
 * those setters. Equality, hashing and XML persistence each handle the base class first and then
 * these two values in the same fixed order. Because of that order, reading expects exactly the
 * element sequence that writing produced.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Contains parameters that influence the behavior of the component
    /// on the enhanced session level.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientSessionParameters))]
    [ComVisible(true)]
    [Description(
        "Contains parameters that influence the behavior of the component on the enhanced session level.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Guid("3F2A5922-8393-486D-B8D2-FD82E006971F")]
    [Instances(typeof(UAEnhancedSessionParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEnhancedSessionParameters : UAClientSessionParameters, _UAEnhancedSessionParameters
    {
        /// <summary>
        /// Default value of the 
        /// <see cref="ServerShutdownRetrialDelay"/> property.
        /// </summary>
        /// <remarks>
        /// 10 seconds.
        /// </remarks>
        public const int DefaultServerShutdownRetrialDelay = 0x00002710;

        /// <summary>
        /// Default value of the 
        /// <see cref="StatusSubscriptionSamplingInterval"/> property.
        /// </summary>
        /// <remarks>
        /// 15 seconds.
        /// </remarks>
        public const int DefaultStatusSubscriptionSamplingInterval = 0x00003a98;

        /// <summary>
        /// XML namespace for the persistence.
        /// </summary>
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        // Backing fields are only assigned through the property setters in this class, so any
        // stored value has passed that setter's check.
        private int fServerShutdownRetrialDelay;
        private int fStatusSubscriptionSamplingInterval;

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters()
        {
        }

        /// <summary>
        /// Copy constructor with default values.
        /// </summary>
        public UAEnhancedSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
            : base(clientSessionParameters)
        {
            // The base constructor has already copied the inherited values; none of this type's
            // own values are taken, since the argument may be a plain client session object.
            Contract.Requires<ArgumentNullException>(clientSessionParameters != null, "clientSessionParameters");
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : this((UAClientSessionParameters) enhancedSessionParameters)
        {
            // The cast in the constructor chain is what selects the other overload. Without it,
            // the call would resolve back to this same constructor.
            Contract.Requires<ArgumentNullException>(enhancedSessionParameters != null, "enhancedSessionParameters");

            // The copy goes through the setters, so values that are already valid are simply
            // checked again on the way in.
            ServerShutdownRetrialDelay = enhancedSessionParameters.ServerShutdownRetrialDelay;
            StatusSubscriptionSamplingInterval = enhancedSessionParameters.StatusSubscriptionSamplingInterval;
        }

        /// <summary>
        /// A new instance of the <see cref="UAEnhancedSessionParameters"/> type
        /// with some common properties initialized to default values.
        /// </summary>
        [NotNull]
        public static UAEnhancedSessionParameters Default
        {
            // Each read builds a fresh object, so callers can change the result without affecting
            // any other caller.
            get { return new UAEnhancedSessionParameters(); }
        }

        /// <summary>
        /// Indicates whether the values of the specified <see cref="UAEnhancedSessionParameters"/> instances
        /// are equal.
        /// </summary>
        public static bool operator ==
            ([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
        {
            // Object.Equals returns true when both are null and false when only one is null.
            // Otherwise it calls the overridden Equals below.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the values of the specified <see cref="UAEnhancedSessionParameters"/> instances
        /// are not equal.
        /// </summary>
        public static bool operator !=
            ([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Retrial delay after server shutdown (in milliseconds).
        /// </summary>
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [Description("Retrial delay after server shutdown (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [DefaultValue(DefaultServerShutdownRetrialDelay)]
        public int ServerShutdownRetrialDelay
        {
            get { return fServerShutdownRetrialDelay; }
            set
            {
                // Only strictly positive delays pass: 1 and Int32.MaxValue are accepted, while 0,
                // -1 and Int32.MinValue throw ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);

                fServerShutdownRetrialDelay = value;
            }
        }

        // How often the client samples server status information, in milliseconds. The attributes
        // list 0 and -1 as accepted and -1000 and Int32.MinValue as rejected, so negative values
        // are not simply all invalid.
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(Int32.MaxValue)]
        [Description(
            "How frequently the client samples the server status information (in milliseconds).")]
        [ValidValue(-1)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultStatusSubscriptionSamplingInterval)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int StatusSubscriptionSamplingInterval
        {
            get { return fStatusSubscriptionSamplingInterval; }
            set
            {
                // The accepted range is decided by the shared sampling-interval rule rather than a
                // local comparison, unlike the delay above.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(value));

                fStatusSubscriptionSamplingInterval = value;
            }
        }

        /// <summary>
        /// Checks whether the other object is equal to the current <see cref="UAEnhancedSessionParameters"/>.
        /// </summary>
        /// <remarks>
        /// <paramref name="obj"/> is compared not as a general <seealso cref="Object"/>, but as an 
        /// <seealso cref="UAEnhancedSessionParameters"/>.
        /// </remarks>
        /// <returns>
        /// <b>true</b> if <paramref name="obj"/> is an <seealso cref="UAEnhancedSessionParameters"/> and has the same
        ///   value as the current instance; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (Object.ReferenceEquals(null, obj))
                return false;
            if (Object.ReferenceEquals(this, obj))
                return true;
            // Only an exact runtime type match counts, so an instance of a derived type never
            // equals an instance of this type, even with equal values.
            if (obj.GetType() != GetType())
                return false;
            // The cast cannot fail because the type check above has passed.
            return MembersEqual((UAEnhancedSessionParameters)obj);
        }

        /// <summary>
        /// The hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Unchecked lets the multiplications wrap on overflow instead of throwing.
            unchecked
            {
                int result = base.GetHashCode();
                // Example: with a base hash of 1 and the default delay of 10000, this step yields
                // 397 ^ 10000 = 9885. The interval is then folded in the same way.
                result = (result * 397) ^ ServerShutdownRetrialDelay;
                result = (result * 397) ^ StatusSubscriptionSamplingInterval;
                return result;
            }
        }

        /// <summary>
        /// Resets this object to default parameters.
        /// </summary>
        public override void Reset()
        {
            // Base defaults are restored first, then this type's own defaults.
            base.Reset();

            // The defaults are 10000 ms for the delay and 15000 ms for the interval, assigned
            // through the setters.
            ServerShutdownRetrialDelay = DefaultServerShutdownRetrialDelay;
            StatusSubscriptionSamplingInterval = DefaultStatusSubscriptionSamplingInterval;
        }

        #region _UAEnhancedSessionParameters Members

        string _UAEnhancedSessionParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UAEnhancedSessionParameters.StandardName
        {
            // The value is reached by casting to the other interface, so its explicit
            // implementation handles both get and set.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _UAEnhancedSessionParameters.GetType()
        {
            // Object.GetType is not virtual, so this still returns the runtime type, including a
            // derived type.
            return base.GetType();
        }

        #endregion

        /// <summary>
        /// Tests equality of members between the current object and <paramref name="other"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAEnhancedSessionParameters other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Base members are compared first, and the comparison stops at the first difference.
            return base.MembersEqual(other)
                && ServerShutdownRetrialDelay == other.ServerShutdownRetrialDelay
                && StatusSubscriptionSamplingInterval == other.StatusSubscriptionSamplingInterval
                ;
        }

        protected override void ReadXmlElement(XmlReader reader)
        {
            Contract.Requires<ArgumentNullException>(reader != null, "reader");

            // The base reads its own elements first, which leaves the reader positioned on this
            // type's first element.
            base.ReadXmlElement(reader);

            // ReadElementContentAsInt throws XmlException if the current element's name or
            // namespace does not match. A value read here that fails the setter's check throws
            // from the setter.
            ServerShutdownRetrialDelay = reader.ReadElementContentAsInt(
                "ServerShutdownRetrialDelay", XmlNs);
            StatusSubscriptionSamplingInterval = reader.ReadElementContentAsInt(
                "StatusSubscriptionSamplingInterval", XmlNs);
        }

        protected override void WriteXmlElement(XmlWriter writer)
        {
            Contract.Requires<ArgumentNullException>(writer != null, "writer");

            // The base writes first and these elements follow in the same order ReadXmlElement
            // consumes them. Reordering either method breaks reading of the other's output.
            base.WriteXmlElement(writer);

            writer.WriteElementStringAsInt("ServerShutdownRetrialDelay", XmlNs, ServerShutdownRetrialDelay);
            writer.WriteElementStringAsInt("StatusSubscriptionSamplingInterval", XmlNs,
                StatusSubscriptionSamplingInterval);
        }
    }
}
