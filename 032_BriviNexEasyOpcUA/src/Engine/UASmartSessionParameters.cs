#define CODE_ANALYSIS

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Class UASmartSessionParameters
    // ------------------------------------------------------------------------
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the smart session level.
    /// </summary>
    /// <seealso cref="_UASmartSessionParameters"/>
    // ------------------------------------------------------------------------
    [Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UASmartSessionParameters))]
    [Description("Contains parameters that influence the behavior of the component on the smart session level.")]
    [Designable]
    [Guid("C1B2536E-266B-49F2-81F4-7FB0613BAD2E")]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UASmartSessionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UASmartSessionParameters : UAEnhancedSessionParameters, _UASmartSessionParameters
    {
        #region Class-wide Data
        /// <summary>
        /// Default value for the <see cref="HoldPeriod"/> property.
        /// </summary>
        public const int DefaultHoldPeriod = 5000;

        // XML namespace
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";
        #endregion

        #region Construction and Destruction
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters()
        {
        }

        /// <summary>
        /// Copy constructor, basic-parameters version.
        /// </summary>
        /// <param name="enhancedSessionParameters">An instance of <see cref="UAEnhancedSessionParameters"/> class
        /// to be copied.</param>
        public UASmartSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
            : base(enhancedSessionParameters)
        {
            // The base constructor runs before this check, so a null argument reaches the base
            // copy logic first.
            ContractUtils.RequiresNotNull(enhancedSessionParameters, "enhancedSessionParameters");
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="smartSessionParameters">An instance of <see cref="UASmartSessionParameters"/> class
        /// to be copied.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSessionParameters([NotNull] UASmartSessionParameters smartSessionParameters)
            : this((UAEnhancedSessionParameters) smartSessionParameters)
        {
            // The cast picks the UAEnhancedSessionParameters overload on purpose; without it the
            // call would resolve to this same constructor and recurse.
            ContractUtils.RequiresNotNull(smartSessionParameters, "smartSessionParameters");
            HoldPeriod = smartSessionParameters.HoldPeriod;
        }
        #endregion

        #region Access to Default Values
        /// <summary>
        /// Gets new instance of <see cref="UASmartSessionParameters"/> class initialized to default values.
        /// </summary>
        /// <value>An instance of <see cref="UASmartSessionParameters"/> class.</value>
        [NotNull]
        public static UASmartSessionParameters Default
        {
            get
            {
                #region Contract

                ContractUtils.EnsuresNotNullResult<UASmartSessionParameters>();

                #endregion

                // A new instance is returned on every call, so callers may change it without
                // affecting anyone else.
                return new UASmartSessionParameters();
            }
        }
        #endregion

        #region Operators
        /// <summary>
        /// Parameters equality test. Provided for use in C#.
        /// </summary>
        /// <param name="left">The first <see cref="UASmartSessionParameters"/> instance to compare.</param>
        /// <param name="right">The second <see cref="UASmartSessionParameters"/> instance to compare.</param>
        /// <returns><c>true</c> if all properties of <paramref name="left"/>
        /// and <paramref name="right"/> are identical, otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
        {
            // Object.Equals deals with nulls first: two nulls are equal, and one null is unequal.
            // It then calls the overridden Equals.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Parameters equality test. Provided for use in C#.
        /// </summary>
        /// <param name="left">The first <see cref="UASmartSessionParameters"/> instance to compare.</param>
        /// <param name="right">The second <see cref="UASmartSessionParameters"/> instance to compare.</param>
        /// <returns><c>true</c> if the corresponding properties between <paramref name="left"/> and
        /// <paramref name="right"/> are different, otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
        {
            // Defined through Object.Equals so that != is always the exact negation of ==.
            return !Object.Equals(left, right);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.
        /// </summary>
        /// <value>An <see cref="Int32"/> value.</value>
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultHoldPeriod)]
        [PropertyBehavior(true)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        public Int32 HoldPeriod { get; set; }
        #endregion

        #region Overridden Object Methods
        /// <summary>
        /// The override of the equality operator.
        /// </summary>
        /// <param name="obj">The other <see cref="T:System.Object" /> to test for equality with this object.</param>
        /// <returns><b>true</b> if <paramref name="obj" /> is considered equal to this instance, <b>false</b> otherwise.
        /// </returns>
        public override bool Equals([CanBeNull] Object obj)
        {
            if (Object.ReferenceEquals(null, obj)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            // An exact type match keeps equality symmetric: a derived instance never equals a base
            // instance, even when every shared member matches.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((UASmartSessionParameters) obj);
        }

        /// <summary>
        /// Returns the hash function.
        /// </summary>
        /// <returns>The hash code.</returns>
        /// <see cref="Object.GetHashCode"/>
        public override int GetHashCode()
        {
            // Overflow from the multiply is intended, so the hash wraps instead of throwing if the
            // build enables checked arithmetic.
            unchecked
            {
                int hashCode = base.GetHashCode();
                // The multiplier 397 spreads the base hash before HoldPeriod is mixed in. For
                // example, a base hash of 1 with the default 5000 gives 397 ^ 5000 = 4741.
                hashCode = (hashCode*397) ^ HoldPeriod;
                return hashCode;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Brings all the properties to their default values.
        /// </summary>
        public override void Reset()
        {
            // The base reset comes first so that HoldPeriod ends at its own default however the
            // base resets its members.
            base.Reset();
            HoldPeriod = DefaultHoldPeriod;
        }

        #region Explicit Implementation of _UASmartSessionParameters
        string _UASmartSessionParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UASmartSessionParameters.StandardName
        {
            get
            {
                #region Contract

                ContractUtils.EnsuresNotNullResult<string>();

                #endregion

                // This forwards to the _Parameters implementation so that both COM interfaces
                // share one StandardName value.
                return ((_Parameters) this).StandardName;
            }
            set { ((_Parameters) this).StandardName = value; }
        }

        #endregion
        #endregion

        #region Protected Methods

        /// <summary>
        /// Determines whether the members of this instance are equal to those of another instance.
        /// </summary>
        /// <param name="other">Another <see cref="UASmartSessionParameters"/> instance.</param>
        /// <returns><c>true</c> if the members are equal, otherwise <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UASmartSessionParameters other)
        {
            #region Contract
            ContractUtils.RequiresNotNull(other, "other");
            #endregion
            // The base members are compared by the base Equals; Equals already ensured that both
            // objects have the same runtime type.
            return base.Equals(other) && Object.Equals(HoldPeriod, other.HoldPeriod);
        }

        /// <summary>
        /// Reads a parameters object from specified XML element representing it.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader"/> instance.</param>
        /// <remarks>
        /// The state of the reader at entry must be on the corresponding element's start tag. The object created will be verified to be valid and if not,
        /// and exception is thrown. The method is used by components that read the objects from XML format.
        /// </remarks>
        protected override void ReadXmlElement(XmlReader reader)
        {
            base.ReadXmlElement(reader);
            // The element must follow the base members in the same order WriteXmlElement writes
            // them. A missing or non-integer HoldPeriod makes the reader throw.
            HoldPeriod = reader.ReadElementContentAsInt("HoldPeriod", XmlNs);
        }

        /// <summary>
        /// Writes a XML element representing this parameters object to specified stream.
        /// </summary>
        /// <param name="writer">An <see cref="XmlWriter"/> instance.</param>
        /// <remarks>
        /// The method is used by components that write the objects in XML format.
        /// </remarks>
        protected override void WriteXmlElement(XmlWriter writer)
        {
            base.WriteXmlElement(writer);
            // Written after the base elements; ReadXmlElement depends on this order.
            writer.WriteElementStringAsInt("HoldPeriod", XmlNs, HoldPeriod);
        }
        #endregion

        #region Explicit Interface Implementation
        Type _UASmartSessionParameters.GetType()
        {
            // base.GetType() is used because an unqualified GetType() would be ambiguous with this
            // explicit member.
            return base.GetType();
        }
        #endregion
    }
    #endregion
}
