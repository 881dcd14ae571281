/*
 * Holds three settings for OPC-UA server discovery: whether to check the application description,
 * the discovery timeout in milliseconds, and whether to run discovery on endpoints in parallel.
 * These settings have value semantics and round-trip through XML. The default constructor and
 * Reset both assign the public Default constants, and Default returns a fresh instance built that
 * way, so a reset object equals Default. Only DiscoveryTimeout is validated: its setter rejects
 * values TimeoutUtilities does not accept, and the contract invariant restates that rule. Equals
 * and the == and != operators compare the three properties through MembersEqual, which then also
 * defers to the base class, while GetHashCode mixes the same three values. ReadXml and WriteXml
 * exchange the values as child elements in one fixed order under a data-contract namespace, and
 * the COM interface members forward to ToString, the base StandardName and GetType.
 */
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
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// ----------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Contains parameters that influence the behavior of the component for OPC-UA discovery.
    /// </summary>
    /// ----------------------------------------------------------------------------------------------------------------
    [Serializable]
    [Guid("3234D872-0EBC-4A15-A54F-CA438898F7A3")]
    [ComDefaultInterface(typeof(_UADiscoveryParameters))]
    [ComVisible(true)]
    [Designable]
    [Description("Contains parameters that influence the behavior of the component for OPC-UA discovery.")]
    [ClassInterface(ClassInterfaceType.None)]
    [Instances(typeof(UADiscoveryParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UADiscoveryParameters : Parameters, _UADiscoveryParameters, IXmlSerializable
    {
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckApplicationDescription = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const int DefaultDiscoveryTimeout = 15000;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultParallelDiscovery = true;

        // ReSharper restore InconsistentNaming

        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        //------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Default constructor. Initializes a new instance of the <see cref="UADiscoveryParameters" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoveryParameters()
        {
            // Core
            Reset();
        }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Copy constructor. Initializes a new instance of the <see cref="UADiscoveryParameters" /> class.
        /// </summary>
        /// <param name="discoveryParameters">
        /// The source object to copy.
        /// </param>
        /// ------------------------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoveryParameters([NotNull] UADiscoveryParameters discoveryParameters)
        {
            // Rejects a null source before any of its properties is read; the three assignments
            // below go through the property setters rather than the backing field.
            ContractUtils.RequiresNotNull(discoveryParameters, "discoveryParameters");

            // Core
            CheckApplicationDescription = discoveryParameters.CheckApplicationDescription;
            // Assigned through the property, so the copied value passes the same TimeoutUtilities
            // check as any other write and throws ArgumentOutOfRangeException if rejected.
            DiscoveryTimeout = discoveryParameters.DiscoveryTimeout;
            ParallelDiscovery = discoveryParameters.ParallelDiscovery;
        }


        //------------------------------------------------------------------------------------------------------------
        // Static Members
        //------------------------------------------------------------------------------------------------------------

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the instance with the default values.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [NotNull]
        public static UADiscoveryParameters Default
        {
            // Every read builds a new object, so callers may change the result without affecting
            // later reads of Default or any other instance.
            get
            {
                // Code Contracts postcondition declaring the returned instance non-null, matching
                // the NotNull annotation above.
                ContractUtils.EnsuresNotNullResult<UADiscoveryParameters>();
                // The default constructor calls Reset, so the result carries
                // CheckApplicationDescription false, DiscoveryTimeout 15000 and ParallelDiscovery
                // true.
                return new UADiscoveryParameters();
            }
        }

        // Gives value equality rather than reference equality: static object.Equals returns true
        // for two nulls or the same reference, false when only one side is null, and otherwise
        // calls the Equals override below.
        public static bool operator ==([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            // Kept as the exact negation of the == operator so the two can never disagree.
            return !Equals(left, right);
        }


        //------------------------------------------------------------------------------------------------------------
        // Public Properties
        //------------------------------------------------------------------------------------------------------------

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the application description.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the application description.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckApplicationDescription)]
        public bool CheckApplicationDescription { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// A maximum time a server discovery can take (in milliseconds).
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValues("BriviNex.BaseLibFactory.Threading.TimeoutValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, " +
                     "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.Threading.TimeoutInvalidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, " +
                       "Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentOutOfRangeException))]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, " +
                "Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A maximum time a server discovery can take (in milliseconds).")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultDiscoveryTimeout)]
        public int DiscoveryTimeout
        {
            // Returns the backing field, which the constructors, Reset and ReadXml fill only
            // through the setter below.
            get { return _discoveryTimeout; }
            set
            {
                // Validation happens before the store, so a rejected value throws
                // ArgumentOutOfRangeException and leaves the previous timeout in place.
                if (!TimeoutUtilities.IsValidTimeout(value))
                    throw new ArgumentOutOfRangeException("value");
                _discoveryTimeout = value;
            }
        }

        // Backing store for DiscoveryTimeout; in this class it is written only by the property
        // setter, which applies the TimeoutUtilities check first.
        private int _discoveryTimeout;

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultParallelDiscovery)]
        public bool ParallelDiscovery { get; set; }

        //------------------------------------------------------------------------------------------------------------
        // Public Methods
        //------------------------------------------------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance, and returning here keeps the GetType
            // call below from running on null.
            if (ReferenceEquals(null, obj)) return false;
            // The same reference short-circuits to true without comparing any members.
            if (ReferenceEquals(this, obj)) return true;
            // At run time, the actual type could be a derived type. 
            if (obj.GetType() != GetType()) return false;
            // The exact runtime types matched above, so the cast succeeds; MembersEqual compares
            // the three properties and then the base-class state.
            return MembersEqual((UADiscoveryParameters) obj);
        }

        // Combines the three properties with a multiply-by-397-and-xor pattern; for the defaults
        // (false, 15000, true) the result goes 0, then 15000, then 15000*397 = 5955000 xor 1 =
        // 5955001.
        public override int GetHashCode()
        {
            // Unchecked lets the multiplication wrap on overflow instead of throwing when a build
            // turns on overflow checking.
            unchecked
            {
                var result = 0;
                // bool.GetHashCode yields 1 for true and 0 for false, so each bool contributes a
                // single bit before the next multiply.
                result = (result*397) ^ CheckApplicationDescription.GetHashCode();
                // DiscoveryTimeout is an int and is mixed in directly, without a GetHashCode call.
                result = (result*397) ^ DiscoveryTimeout;
                result = (result*397) ^ ParallelDiscovery.GetHashCode();
                // Uses only properties that MembersEqual also compares, so two instances equal
                // under Equals produce the same hash.
                return result;
            }
        }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        /// <remarks>
        /// A reset instance is the same as one created by the default constructor.
        /// </remarks>
        /// ------------------------------------------------------------------------------------------------------------
        public virtual void Reset()
        {
            // Core
            CheckApplicationDescription = DefaultCheckApplicationDescription;
            // Goes through the setter, so the 15000 default must itself pass the timeout check, or
            // Reset and with it the default constructor would throw.
            DiscoveryTimeout = DefaultDiscoveryTimeout;
            // Reset is virtual and runs from the default constructor, so an override in a derived
            // class executes before that class's own constructor body.
            ParallelDiscovery = DefaultParallelDiscovery;
        }

        [NotNull]
        public override string ToString()
        {
            // Doubled braces print as literal braces, so the defaults render as
            // {DiscoveryTimeout=15000, ParallelDiscovery=True}; CheckApplicationDescription is not
            // part of the text, and the current culture governs number formatting.
            return string.Format(CultureInfo.CurrentCulture,
                "{{DiscoveryTimeout={0}, ParallelDiscovery={1}}}", DiscoveryTimeout, ParallelDiscovery);
        }


        //------------------------------------------------------------------------------------------------------------
        // Implementation of _UADiscoveryParameters interface
        //------------------------------------------------------------------------------------------------------------

        // Simple properties

        string _UADiscoveryParameters.DisplayString
        {
            // COM clients get exactly the text that ToString produces.
            get { return ToString(); }
        }


        // Explicit interface member, reachable only through a _UADiscoveryParameters reference
        // such as a COM client holds.
        string _UADiscoveryParameters.StandardName
        {
            get
            {
                // Postcondition that the name handed to COM callers is non-null.
                ContractUtils.EnsuresNotNullResult<string>();
                // Casting to _Parameters reaches the base class's StandardName, so this interface
                // and the base interface read and write one shared value.
                return ((_Parameters)this).StandardName;
            }
            // The setter forwards to the same base member and adds no check of its own.
            set { ((_Parameters)this).StandardName = value; }
        }

        //------------------------------------------------------------------------------------------------------------
        // Implementation of IXmlSerializable interface
        //------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// This method is reserved and should not be used.
        /// </summary>
        /// <returns>
        /// An <see cref="System.Xml.Schema.XmlSchema" /> that describes the XML representation of the object that
        /// is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)" />
        /// method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)" />
        /// method.
        /// </returns>
        public XmlSchema GetSchema()
        {
            // Must return null according to the contract specified by the interface.
            return null;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // Skips any whitespace, comments or XML declaration before the wrapper element so that
            // ReadStartElement lands on it.
            reader.MoveToContent();
            // Consumes the wrapper element written around the WriteXml output; the children must
            // then follow in exactly the order WriteXml emits them, because each
            // ReadElementContentAs call throws XmlException when the current element has another
            // name or namespace.
            reader.ReadStartElement();

            // Each value is assigned as soon as it is read, so if a later element fails, the
            // properties read before it keep their new values.
            CheckApplicationDescription = reader.ReadElementContentAsBoolean("CheckApplicationDescription", XmlNs);
            // The integer is taken as written; the property setter rejects an invalid timeout.
            DiscoveryTimeout = reader.ReadElementContentAsInt("DiscoveryTimeout", XmlNs);
            // Reads the text as an xs:boolean, so true, false, 1 and 0 are all accepted.
            ParallelDiscovery = reader.ReadElementContentAsBoolean("ParallelDiscovery", XmlNs);

            // Consumes the wrapper's closing tag so the reader is left positioned after this
            // object.
            reader.ReadEndElement();
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void WriteXml(XmlWriter writer)
        {
            // No wrapper element is written here; the caller of WriteXml supplies it, and ReadXml
            // consumes it with ReadStartElement.
            writer.WriteElementStringAsBoolean("CheckApplicationDescription", XmlNs, CheckApplicationDescription);
            // Values go out in the order ReadXml reads them; renaming or reordering on one side
            // alone breaks round-tripping.
            writer.WriteElementStringAsInt("DiscoveryTimeout", XmlNs, DiscoveryTimeout);
            writer.WriteElementStringAsBoolean("ParallelDiscovery", XmlNs, ParallelDiscovery);
        }

        //------------------------------------------------------------------------------------------------------------
        // Private and Protected Methods
        //------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Tests whether this instance's members are equal to ones of <paramref name="other" /> instance.
        /// </summary>
        /// <param name="other">The second instance to compare.</param>
        /// <returns><b>true</b> if the members compare equal, <b>false</b> if not.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UADiscoveryParameters other)
        {
            // MembersEqual is protected and derived classes may call it directly, so it checks its
            // argument rather than relying on Equals having done so.
            ContractUtils.RequiresNotNull(other, "other");
            // The && chain stops at the first differing property, so base.Equals runs only when
            // all three local properties match.
            return
                // Core
                CheckApplicationDescription == other.CheckApplicationDescription &&
                DiscoveryTimeout == other.DiscoveryTimeout &&
                ParallelDiscovery == other.ParallelDiscovery &&
                // Ancestor
                base.Equals(other);
        }

        //------------------------------------------------------------------------------------------------------------
        // Object invariant
        //------------------------------------------------------------------------------------------------------------

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Code Contracts checks this after public members when runtime contract checking is
            // on; the DiscoveryTimeout setter already enforces the same rule at each assignment.
            Contract.Invariant(TimeoutUtilities.IsValidTimeout(DiscoveryTimeout));
        }

        #region Implementation of _UADiscoveryParameters

        // Explicit interface member so COM clients can call GetType; base.GetType is
        // object.GetType, which returns the actual runtime type, including a derived class.
        System.Type _UADiscoveryParameters.GetType()
        {
            return base.GetType();
        }

        #endregion

    }
}
