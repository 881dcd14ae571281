/*
 * Holds the three settings for OPC-UA server discovery: whether to check the application
 * description, a discovery timeout in milliseconds, and whether discovery endpoints are tried in
 * parallel. Both constructors start from Reset, so every instance begins at the defaults false,
 * 15000 and true before any value is copied in. Equality, hashing and XML reading and writing all
 * cover the same three properties, and ReadXml must read them in exactly the order WriteXml writes
 * them. The class is COM-visible, and its explicit _UADiscoveryParameters members forward to
 * ToString, the base class's StandardName and GetType.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Threading.Utilities;
    using BriviNex.BaseLib.Xml;

    #endregion

    /// <summary>
    /// Contains parameters that influence the behavior of the component for OPC-UA discovery.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UADiscoveryParameters))]
    [ComVisible(true)]
    [Description("Contains parameters that influence the behavior of the component for OPC-UA discovery.")]
    [Designable]
    [Guid("3234D872-0EBC-4A15-A54F-CA438898F7A3")]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UADiscoveryParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UADiscoveryParameters : Parameters, _UADiscoveryParameters, IXmlSerializable
    {
        /// <summary>
        /// Contains the default value of the corresponding property.
        /// </summary>
        public const bool DefaultCheckApplicationDescription = false;

        /// <summary>
        /// Contains the default value of the corresponding property.
        /// </summary>
        public const int DefaultDiscoveryTimeout = 15000;

        /// <summary>
        /// Contains the default value of the corresponding property.
        /// </summary>
        public const bool DefaultParallelDiscovery = true;

        #region Private Constants

        /// <summary>
        /// Namespace for the child elements, shared by ReadXml and WriteXml; it follows the data
        /// contract convention of the fixed schemas.datacontract.org prefix plus the CLR namespace,
        /// so the XML shape stays compatible with that naming.
        /// </summary>
        private const string XmlNs = @"http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        #endregion

        #region Construction, Destruction, Cleanup

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoveryParameters()
        {
            // Sets the defaults: CheckApplicationDescription false, DiscoveryTimeout 15000 ms,
            // ParallelDiscovery true.
            Reset();
        }

        /// <summary>
        /// Initializes a new instance by copying another one.
        /// </summary>
        /// <param name="discoveryParameters">Parameters to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UADiscoveryParameters([NotNull] UADiscoveryParameters discoveryParameters)
        {
            // A null source is rejected before any state is touched, so a failed copy never leaves
            // a half-initialized object.
            if (discoveryParameters == null)
                throw new ArgumentNullException("discoveryParameters");
            // Marks the preceding if-throw as this constructor's precondition for Code Contracts
            // tooling.
            Contract.EndContractBlock();

            // Starts from defaults, then overwrites all three properties; DiscoveryTimeout is
            // assigned through its setter, so the copied value passes the timeout check again.
            Reset();
            CheckApplicationDescription = discoveryParameters.CheckApplicationDescription;
            DiscoveryTimeout = discoveryParameters.DiscoveryTimeout;
            ParallelDiscovery = discoveryParameters.ParallelDiscovery;
        }

        #endregion

        #region Instance Management

        /// <summary>
        /// Default instance.
        /// </summary>
        /// <value>Parameters object with default settings; must not be modified by caller.</value>
        [NotNull]
        public static UADiscoveryParameters Default
        {
            // Each access builds a fresh instance with Reset defaults, so a caller that changes
            // the returned object does not affect later callers of Default.
            get { return new UADiscoveryParameters(); }
        }

        /// <summary>
        /// Tests equality.
        /// </summary>
        public static bool operator ==([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            // Static object.Equals returns true for the same reference, including two nulls, and
            // false when exactly one side is null; otherwise it calls the overridden Equals below.
            return Equals(left, right);
        }

        /// <summary>
        /// Tests inequality.
        /// </summary>
        public static bool operator !=([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            // Negates the same static Equals, so != stays consistent with == for nulls and mixed
            // types.
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Check the application description.
        /// </summary>
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [DefaultValue(false)]
        [Description("Check the application description.")]
        public bool CheckApplicationDescription { get; set; }

        /// <summary>
        /// Backing field for DiscoveryTimeout, kept explicit so the setter can check values before
        /// storing them; Reset gives it 15000 in both constructors.
        /// </summary>
        private int _DiscoveryTimeout;

        /// <summary>
        /// A maximum time a server discovery can take.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Valid Values:
        /// Any non-negative integer number, or <see cref="System.Threading.Timeout.Infinite"/> (0xFFFFFFFF).
        /// </para>
        /// </remarks>
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.Threading.TimeoutValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.Threading.TimeoutInvalidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentOutOfRangeException))]
        [DefaultValue(DefaultDiscoveryTimeout)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A maximum time a server discovery can take (in milliseconds).")]
        public int DiscoveryTimeout
        {
            // Returns the stored value without further checks; it is always a value the setter
            // accepted.
            get { return this._DiscoveryTimeout; }
            set
            {
                // Requires TimeoutUtilities.IsValidTimeout to accept the value; the InvalidValues
                // attribute above ties rejected values to ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsValidTimeout(value));
                this._DiscoveryTimeout = value;
            }
        }

        /// <summary>
        /// When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.
        /// </summary>
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [DefaultValue(DefaultParallelDiscovery)]
        [Description("When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.")]
        public bool ParallelDiscovery { get; set; }

        #endregion

        #region Object Basics

        /// <summary>
        /// Tests equality with another object.
        /// </summary>
        /// <param name="obj">Other object to test equality with.</param>
        /// <returns><c>true</c> if the instances are equal; <c>false</c> otherwise.</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, which also keeps the GetType call below from running
            // on null.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Compares exact runtime types, so a subclass instance never equals a base
            // UADiscoveryParameters instance, even when the three values match.
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail, because the runtime types were just shown to be identical.
            return MembersEqual((UADiscoveryParameters)obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        /// <returns>Resulting hash code.</returns>
        public override int GetHashCode()
        {
            // Folds the same three properties that MembersEqual compares, so equal instances hash
            // alike.
            int result = 0;
            unchecked
            {
                // bool.GetHashCode yields 1 for true and 0 for false. Example with defaults: 0 ^ 0
                // = 0, then 0 * 397 ^ 15000 = 15000, then 15000 * 397 = 5955000, and 5955000 ^ 1 =
                // 5955001.
                result = (result * 397) ^ CheckApplicationDescription.GetHashCode();
                // The int timeout is mixed in directly; unchecked lets the multiplication wrap
                // instead of throwing on overflow.
                result = (result * 397) ^ DiscoveryTimeout;
                result = (result * 397) ^ ParallelDiscovery.GetHashCode();
            }
            return result;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets all parameters to default values.
        /// </summary>
        public virtual void Reset()
        {
            // These literals match DefaultCheckApplicationDescription and
            // DefaultParallelDiscovery.
            CheckApplicationDescription = false;
            // Goes through the validating setter; DefaultDiscoveryTimeout must stay a value the
            // setter accepts, or both constructors would fail.
            DiscoveryTimeout = DefaultDiscoveryTimeout;
            ParallelDiscovery = true;
        }

        /// <summary>
        /// Returns the string representation of the object.
        /// </summary>
        /// <returns>String representation.</returns>
        [NotNull]
        public override string ToString()
        {
            // Only DiscoveryTimeout and ParallelDiscovery appear; doubled braces emit literal
            // braces, giving for example {DiscoveryTimeout=15000, ParallelDiscovery=True} on an
            // English culture.
            return String.Format(
                CultureInfo.CurrentCulture,
                "{{DiscoveryTimeout={0}, ParallelDiscovery={1}}}",
                DiscoveryTimeout,
                ParallelDiscovery);
        }

        #endregion

        #region Explicit Interface Implementation for _UADiscoveryParameters

        /// <summary>
        /// Gives COM clients the same text that ToString produces.
        /// </summary>
        string _UADiscoveryParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UADiscoveryParameters.StandardName
        {
            // The cast to _Parameters invokes the base class's interface implementation, so this
            // class keeps no StandardName state of its own.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        #endregion

        #region Implementation of IXmlSerializable

        /// <summary>
        /// Returns the XML schema; always <c>null</c>.
        /// </summary>
        public XmlSchema GetSchema()
        {
            // Returning null is the usual IXmlSerializable convention; the XML shape is defined by
            // ReadXml and WriteXml alone.
            return null;
        }

        /// <summary>
        /// Reads state from Xml
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Skips whitespace, comments and similar nodes so the reader stands on the wrapper
            // element before ReadStartElement consumes it.
            reader.MoveToContent();
            reader.ReadStartElement();

            // ReadElementContentAsBoolean requires the current element to have this local name and
            // XmlNs, and throws XmlException otherwise, so the elements must arrive in the order
            // WriteXml writes them.
            CheckApplicationDescription = reader.ReadElementContentAsBoolean("CheckApplicationDescription", XmlNs);
            // The int is assigned through the validating setter, so an out-of-range timeout in the
            // XML is not stored silently.
            DiscoveryTimeout = reader.ReadElementContentAsInt("DiscoveryTimeout", XmlNs);
            ParallelDiscovery = reader.ReadElementContentAsBoolean("ParallelDiscovery", XmlNs);

            // Consumes the wrapper's end tag and leaves the reader positioned after this object,
            // as an IXmlSerializable caller expects.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes representation of the object to XmlTextWriter
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void WriteXml(XmlWriter writer)
        {
            // Writes only the child elements; under IXmlSerializable the serializer writes the
            // enclosing element that ReadXml's ReadStartElement and ReadEndElement consume.
            writer.WriteElementStringAsBoolean("CheckApplicationDescription", XmlNs, CheckApplicationDescription);
            // Order here must match ReadXml: CheckApplicationDescription, DiscoveryTimeout,
            // ParallelDiscovery.
            writer.WriteElementStringAsInt("DiscoveryTimeout", XmlNs, DiscoveryTimeout);
            writer.WriteElementStringAsBoolean("ParallelDiscovery", XmlNs, ParallelDiscovery);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Tests equality with another set of members.
        /// </summary>
        /// <param name="other">Other object to test equality with.</param>
        /// <returns><c>true</c> if the instances are equal; <c>false</c> otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UADiscoveryParameters other)
        {
            // Equals never passes null here, but derived classes may call this protected method
            // directly, so null is rejected explicitly.
            if (other == null)
                throw new ArgumentNullException("other");
            // Ends the contract block for Code Contracts tooling.
            Contract.EndContractBlock();

            // Compares the same three properties that GetHashCode mixes; if a property is added,
            // both methods, the copy constructor, Reset and the XML methods need it too.
            return
                CheckApplicationDescription == other.CheckApplicationDescription &&
                DiscoveryTimeout == other.DiscoveryTimeout &&
                ParallelDiscovery.Equals(other.ParallelDiscovery);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Explicit implementation so the COM interface can expose GetType; it returns the same
        /// runtime type as object.GetType.
        /// </summary>
        Type _UADiscoveryParameters.GetType()
        {
            return GetType();
        }

        #endregion
    }
}
