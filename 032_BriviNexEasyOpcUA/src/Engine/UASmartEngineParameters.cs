/*
 * Extends the client-engine parameter set with one extra setting, a cleanup period in milliseconds
 * that must be positive. Every path that writes the period goes through the property setter, so
 * the positive check applies to copies, Reset and XML reads alike. Equality, hashing, Reset and
 * XML serialization each handle the base members first and then this one value. The equality
 * operators, the copy constructor and the COM interface members all forward to these overrides.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Comvention;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Attributes;
using BriviNex.EasyOpc.UA.Engine.Annotations;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using BriviNex.BaseLib.Editors;
using BriviNex.EasyOpc.UA.Comvention;
using BriviNex.EasyOpc.UA.Engine.Comvention;

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(_UASmartEngineParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.Runtime.InteropServices.Guid("5631FC51-ECD0-408A-B48B-BC3D34EAC4E3")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UASmartEngineParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UASmartEngineParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [MembersFrom(typeof(_UAClientEngineParameters))]
    public class UASmartEngineParameters : UAClientEngineParameters, _UASmartEngineParameters
    {
        #region Constants

        /// <summary>
        /// Default garbage collection period.
        /// </summary>
        public const int DefaultGarbageCollectionPeriod = 2000;

        /// <summary>
        /// This parameter type namespace.
        /// </summary>
        private const String XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        #endregion

        #region Construction

        /// <summary>
        /// Initialize the object.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartEngineParameters()
        {
        }

        /// <summary>
        /// Initialize the object as a copy of other client engine parameters.
        /// </summary>
        public UASmartEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
            : base(clientEngineParameters)
        {
            // This constructor sets no smart-engine member itself, so a plain client-engine source
            // contributes only its base members.
            ContractUtils.RequiresNotNull(clientEngineParameters, nameof(clientEngineParameters));
        }

        /// <summary>
        /// Initialize the object as a copy of another.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartEngineParameters([NotNull] UASmartEngineParameters smartEngineParameters)
            : this(smartEngineParameters as UAClientEngineParameters)
        {
            // The cast only picks the overload that takes client-engine parameters.
            // GarbageCollectionPeriod is copied by this constructor itself.
            ContractUtils.RequiresNotNull(smartEngineParameters, nameof(smartEngineParameters));
            // The assignment goes through the setter, so the positive check runs again; a valid
            // source always passes it.
            GarbageCollectionPeriod = smartEngineParameters.GarbageCollectionPeriod;
        }

        #endregion

        #region Class-Level Default Parameters

        /// <summary>
        /// Default set of smart engine parameters.
        /// </summary>
        [NotNull]
        public static UASmartEngineParameters Default
        {
            get
            {
                // Each access builds a new instance, so a caller that changes the returned object
                // does not change what later callers get.
                ContractUtils.EnsuresNotNullResult<UASmartEngineParameters>();
                return new UASmartEngineParameters();
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Tests two parameter objects for equality.
        /// </summary>
        public static bool operator ==([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            // The static object.Equals returns true for two nulls or the same reference and false
            // when only one side is null. Otherwise it calls the overridden Equals below.
            return Equals(left, right);
        }

        /// <summary>
        /// Tests two parameter objects for non-equality.
        /// </summary>
        public static bool operator !=([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            // Defined as the exact negation of ==, so the two operators can never both be true.
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.
        /// </summary>
        [Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")]
        [DefaultValue(DefaultGarbageCollectionPeriod)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))] // Too small
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))] //  Too small
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))] // Too small
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))] // Too small
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int GarbageCollectionPeriod
        {
            get { return _garbageCollectionPeriod; }
            set
            {
                // Zero and negatives are rejected with ArgumentOutOfRangeException. For example, 0
                // or -2000 fail, while 1 and int.MaxValue pass, matching the attributes above.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _garbageCollectionPeriod = value;
            }
        }
        // Backing field. The range check lives only in the setter, so code that writes this field
        // directly skips it.
        private int _garbageCollectionPeriod;

        #endregion

        #region Overrides of UAClientEngineParameters

        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal, which also keeps obj.GetType() below from being
            // called on null.
            if (ReferenceEquals(null, obj)) return false;
            // Same-reference shortcut, which skips the member comparisons.
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a further-derived object with equal values
            // is still unequal. This keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail, because the types were matched exactly above. Base members
            // are compared first, then GarbageCollectionPeriod.
            return base.Equals(obj) && MembersEqual((UASmartEngineParameters) obj);
        }

        public override int GetHashCode()
        {
            // Starts from the base hash, so objects that are equal under Equals also get equal
            // hashes.
            int result = base.GetHashCode();
            // Multiplying by 397 spreads the base hash before mixing in the period. For example, a
            // base hash of 10 and a period of 2000 gives 3970 ^ 2000 = 2130. Large products wrap
            // around in the default unchecked context.
            result = (result * 397) ^ GarbageCollectionPeriod;
            return result;
        }

        // Puts every member back to its default value. The base members are reset first, then the
        // period.
        public override void Reset()
        {
            base.Reset();
            // Uses the setter; the default of 2000 is positive, so the check passes.
            GarbageCollectionPeriod = DefaultGarbageCollectionPeriod;
        }
        #endregion

        #region _UASmartEngineParameters Members

        // The display text is whatever ToString returns.
        String _UASmartEngineParameters.DisplayString => ToString();
            // The getter asserts a non-null result through the contract helper; the setter passes
            // the value straight through.
            String _UASmartEngineParameters.StandardName { get { ContractUtils.EnsuresNotNullResult<String>(); return StandardName; } set { StandardName = value; } }

        // Exposes the runtime type through the COM interface.
        Type _UASmartEngineParameters.GetType()
        {
            // Returns the actual runtime type, which can be a derived class.
            return GetType();
        }

        #endregion

        #region Friend Protected Methods

        /// <summary>
        /// Implements equality test. Used by ==, where we are sure that CanEqual returned true for both operands.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UASmartEngineParameters other)
        {
            // Throws when other is null, even though Equals never passes null here.
            ContractUtils.RequiresNotNull(other, nameof(other));

            // Compares only the period. Base members are compared by base.Equals in the Equals
            // override.
            return GarbageCollectionPeriod == other.GarbageCollectionPeriod;
        }

        #endregion

        #region Protected Methods

        // The read order must match the write order in WriteXmlElement: base elements first, then
        // the period.
        protected override void ReadXmlElement(XmlReader reader)
        {
            base.ReadXmlElement(reader);
            // The next element must be named GarbageCollectionPeriod in XmlNs, or the reader
            // throws XmlException. A value of zero or below in the XML is rejected by the setter.
            GarbageCollectionPeriod = reader.ReadElementContentAsInt("GarbageCollectionPeriod", XmlNs);
        }

        // Writes the base elements first and then the period as the last element, which is the
        // order ReadXmlElement expects.
        protected override void WriteXmlElement(XmlWriter writer)
        {
            base.WriteXmlElement(writer);
            // The element name and namespace must stay identical to the ones ReadXmlElement reads,
            // or documents written here cannot be read back.
            writer.WriteElementStringAsInt("GarbageCollectionPeriod", XmlNs, GarbageCollectionPeriod);
        }

        #endregion
    }
}
