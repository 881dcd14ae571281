using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.
    /// </summary>
    [BriviNex.BaseLib.Annotations.Designable]
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [TypeConverter(typeof(ExpandableObjectConverter))]

    [ComDefaultInterface(typeof(_UASmartEngineParameters))]
    [ComVisible(true)]
    [Description("Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.")]
    [Guid("5631FC51-ECD0-408A-B48B-BC3D34EAC4E3")]

    [Instances(typeof(UASmartEngineParameters))]
    [Instances(AssemblyName = "BriviNex.EasyOpcUAFactory", TypeName = "BriviNex.EasyOpcUAFactory.Engine.UASmartEngineParametersInstances")]
    [BriviNex.BaseLib.Annotations.MembersFrom(typeof(_UAClientEngineParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]

    [ClassInterface(ClassInterfaceType.None)]
    public class UASmartEngineParameters : UAClientEngineParameters, _UASmartEngineParameters
    {
        #region Public Constants

        /// <summary>
        /// Garbage collection period, in ms, that represents the default value.
        /// </summary>
        public const int DefaultGarbageCollectionPeriod = 2 * 1000;

        #endregion

        #region Construction

        /// <summary>
        /// Object constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartEngineParameters()
        {
        }

        /// <summary>
        /// Object constructor.
        /// </summary>
        /// <param name="clientEngineParameters">The client engine parameters to copy data from.</param>
        public UASmartEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
            : base(clientEngineParameters)
        {
            // The base constructor runs before this line, so a null argument reaches
            // base(clientEngineParameters) first. This check only states the rule that the
            // argument must not be null.
            Contract.Requires<ArgumentNullException>(clientEngineParameters != null);
        }

        /// <summary>
        /// Object constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartEngineParameters([NotNull] UASmartEngineParameters smartEngineParameters)
            : this((UAClientEngineParameters) smartEngineParameters)
        {
            // The chained constructor runs first and copies the base-class members. This
            // constructor then adds the one member that this class defines.
            Contract.Requires<ArgumentNullException>(smartEngineParameters != null);

            // Copied through the setter, so the value is checked again. The value is always
            // positive because the source instance was itself validated.
            GarbageCollectionPeriod = smartEngineParameters.GarbageCollectionPeriod;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets a new instance of the class (default values applied).
        /// </summary>
        /// <returns>
        /// A new instance of the class.
        /// </returns>
        [NotNull]
        public static UASmartEngineParameters Default { get { return new UASmartEngineParameters(); } }

        #endregion

        #region Public Operators

        /// <summary>
        /// Determines whether the specified instances are considered equal.
        /// </summary>
        /// <returns>
        /// True if objects are considered equal, otherwise false.
        /// </returns>
        /// <param name="left">
        /// The left side operand.
        /// </param>
        /// <param name="right">
        /// The right side operand.
        /// </param>
        public static bool operator ==([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            // If both are null, or both are same instance, return true.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified instances are considered different.
        /// </summary>
        /// <returns>
        /// True if objects are considered different, otherwise false.
        /// </returns>
        /// <param name="left">
        /// The left side operand.
        /// </param>
        /// <param name="right">
        /// The right side operand.
        /// </param>
        public static bool operator !=([CanBeNull] UASmartEngineParameters left, [CanBeNull] UASmartEngineParameters right)
        {
            // object.Equals handles nulls and identical references first, then calls the virtual
            // Equals. The result is always the exact negation of ==.
            return !object.Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets how often the component cleans up unused subscriptions and device connection objects, in ms.
        /// </summary>
        [Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
        [DefaultValue(DefaultGarbageCollectionPeriod)]
        [ValidValue(1)]
        [ValidValue(Int32.MaxValue)]
        [ValidValue(DefaultGarbageCollectionPeriod)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2 * 1000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int GarbageCollectionPeriod
        {
            get { return this._garbageCollectionPeriod; }
            set
            {
                // Zero is rejected as well as negative values, so the cleanup period is always at
                // least 1 ms. The range runs from 1 to Int32.MaxValue, with a default of 2000 ms.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);

                // No change notification is raised here, unlike UAReadParameters.MaximumAge.
                this._garbageCollectionPeriod = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified object is equivalent to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// True if the specified object is equivalent to the current object, otherwise false.
        /// </returns>
        // ReSharper disable BaseObjectEqualsIsObjectEquals
        public override bool Equals([CanBeNull] object obj)
        // ReSharper restore BaseObjectEqualsIsObjectEquals
        {
            // Same as a common implementation of object.Equals(object).
            if (object.ReferenceEquals(null, obj))
                return false;
            // An instance is equal to itself, so this check skips the member comparison in that
            // case.
            if (object.ReferenceEquals(this, obj))
                return true;
            // If not the same exact type, return false
            if (obj.GetType() != this.GetType())
                return false;
            // ... then delegate to the type-specific equality operator.
            return MembersEqual((UASmartEngineParameters) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            int thisHashCode = base.GetHashCode();
            // ReSharper restore NonReadonlyFieldInGetHashCode
            thisHashCode = (thisHashCode*397) ^ GarbageCollectionPeriod;
            // The multiply-by-397 and XOR step mixes in GarbageCollectionPeriod. Unchecked int
            // arithmetic means an overflow wraps around instead of throwing. Equal instances give
            // equal hashes because both members also take part in MembersEqual.
            return thisHashCode;
        }

        /// <summary>
        /// Resets content of this object to the defaults.
        /// </summary>
        public override void Reset()
        {
            // Base members are reset first. Then the one member this class adds is set back to its
            // 2000 ms default.
            base.Reset();
            GarbageCollectionPeriod = DefaultGarbageCollectionPeriod;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Is this instance considered equal to another one by members?
        /// </summary>
        /// <param name="other">The second object to compare.</param>
        /// <returns>True if considered equal by value; false otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UASmartEngineParameters other)
        {
            // This is the type-specific half of Equals. Equals has already checked for null and
            // for an exact type match before calling it.
            Contract.Requires<ArgumentNullException>(other != null);

            // Short-circuit evaluation means the period is compared only when all base members
            // match.
            return
                // Base class members
                base.MembersEqual(other) &&
                // Object members
                this.GarbageCollectionPeriod == other.GarbageCollectionPeriod;
        }

        /// <summary>
        /// Reads properties-defined content from the XML reader.
        /// </summary>
        /// <param name="reader">
        /// XML reader from which to read the content.
        /// </param>
        protected override void ReadXmlElement(XmlReader reader)
        {
            Contract.Requires<ArgumentNullException>(reader != null);

            // Base elements come first in the XML. The order here must match the order in
            // WriteXmlElement, because elements are read one after another.
            base.ReadXmlElement(reader);
            // ReadElementContentAsInt throws if the element name, the namespace or the integer
            // format does not match. A value of 0 or less read from XML fails the setter's check.
            this.GarbageCollectionPeriod = reader.ReadElementContentAsInt("GarbageCollectionPeriod", XmlNs);
        }

        /// <summary>
        /// Writes the content to the XML writer.
        /// </summary>
        /// <param name="writer">
        /// XML writer to which to write the content.
        /// </param>
        protected override void WriteXmlElement(XmlWriter writer)
        {
            Contract.Requires<ArgumentNullException>(writer != null);

            // Base members are written before GarbageCollectionPeriod, which is the order
            // ReadXmlElement expects when reading them back.
            base.WriteXmlElement(writer);
            writer.WriteElementStringAsInt("GarbageCollectionPeriod", XmlNs, this.GarbageCollectionPeriod);
        }

        #endregion

        #region Fields

        private int _garbageCollectionPeriod;

        // This follows the data contract default namespace pattern for this type's namespace, so
        // the XML written here uses the same namespace for these members as data contract
        // serialization would.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        #endregion

        #region Implementations of _UASmartEngineParameters

        /// <summary>
        /// A string that represents this object.
        /// </summary>
        string _UASmartEngineParameters.DisplayString
        {
            // ToString is not overridden in this class, so COM clients get whatever text the base
            // class produces.
            get { return ToString(); }
        }

        string _UASmartEngineParameters.StandardName
        {
            get { return base.StandardName; }
            set { base.StandardName = value; }
        }

        Type _UASmartEngineParameters.GetType()
        {
            // Returns the runtime type, so a derived instance reports its own type to COM clients.
            return base.GetType();
        }

        #endregion
    }
}
