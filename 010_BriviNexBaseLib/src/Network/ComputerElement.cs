using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Contains information gathered about a computer (machine).
    /// </summary>
    [ComDefaultInterface(typeof(_ComputerElement))]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [Guid("D7D6EC2C-FB15-4640-AD3B-EC8C45C4DBA5")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Instances("BriviNex.BaseLibFactory.Network.ComputerElementInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.Instances(typeof(ComputerElement))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information gathered about a computer (machine).")]
    [Annotations.Designable]
    [Serializable]
    public class ComputerElement : _ComputerElement
    {
        /// <summary>
        /// Default value of the <see cref="MachineName"/> property.
        /// </summary>
        public const string DefaultMachineName = "";

        // Never null; the invariant method below states this for the contract checker.
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _machineName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComputerElement"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ComputerElement()
            : this(DefaultMachineName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="ComputerElement"/> class.
        /// </summary>
        /// <param name="computerElement"> Instance to be copied. </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ComputerElement([NotNull] ComputerElement computerElement)
            : this(computerElement.MachineName)
        {
            // The copy constructor reads computerElement.MachineName in its chaining call before
            // this check runs, so a null argument fails there first; the check still records for
            // the contract tools that the source copy must not be null.
            ContractUtils.RequiresNotNull(computerElement, nameof(computerElement));

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComputerElement"/> class.
        /// </summary>
        /// <param name="machineName">
        /// Initial value of the <see cref="MachineName"/> property.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ComputerElement([NotNull] string machineName)
        {
            // Null is rejected, while an empty string is accepted and means the local computer, as
            // IsLocal and DefaultMachineName show.
            ContractUtils.RequiresNotNull(machineName, nameof(machineName));
            _machineName = machineName;
        }

        /// <summary>
        /// Gets an instance with all properties set to default values, representing the local computer.
        /// </summary>
        /// <value>
        /// An instance of <see cref="ComputerElement"/> class representing the local computer.
        /// </value>
        [NotNull]
        public static ComputerElement Local
        {
            get
            {
                // Callers may always rely on a non-null instance that represents the local
                // computer, with an empty MachineName.
                ContractUtils.EnsuresNotNullResult<ComputerElement>();
                return new ComputerElement(DefaultMachineName);
            }
        }

        /// <summary>
        /// Determines whether two objects of the <see cref="ComputerElement"/> class are equal.
        /// </summary>
        /// <param name="left">
        /// A <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/> instance to compare,
        /// or <b>null</b> to compare to a <b>null</b> reference of type <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/>,
        /// but not to any non-<b>null</b> reference.
        /// </param>
        /// <param name="right">
        /// A <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/> instance to compare,
        /// or <b>null</b> to compare to a <b>null</b> reference of type <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/>,
        /// but not to any non-<b>null</b> reference.
        /// </param>
        /// <returns>
        /// A value that is <c>true</c> if both <paramref name="left"/> and <paramref name="right"/> are null,
        /// or if they refer to objects that have same values in their relevant field properties;
        /// otherwise, A value that is false if one of the arguments is <b>null</b>, but the other one is not,
        /// or if they refer to objects that have different values in their relevant field properties.
        /// </returns>
        /// <seealso cref="Equals(object)"/>
        public static bool operator ==([CanBeNull] ComputerElement left, [CanBeNull] ComputerElement right)
        {
            // This routes through object.Equals(object, object): two nulls are equal, one null is
            // unequal, otherwise the virtual Equals(object) decides.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether two objects of the <see cref="ComputerElement"/> class are equal.
        /// </summary>
        /// <param name="left">
        /// A <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/> instance to compare,
        /// or <b>null</b> to compare to a <b>null</b> reference of type <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/>,
        /// but not to any non-<b>null</b> reference.
        /// </param>
        /// <param name="right">
        /// A <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/> instance to compare,
        /// or <b>null</b> to compare to a <b>null</b> reference of type <see cref="T:BriviNex.BaseLib.Network.ComputerElement"/>,
        /// but not to any non-<b>null</b> reference.
        /// </param>
        /// <returns>
        /// A value that is false if <paramref name="left"/> and <paramref name="right"/> are both null,
        /// or if they refer to objects that have same values in their relevant field properties;
        /// otherwise, A value that is <c>true</c> if one of the arguments is <b>null</b>, but the other one is not,
        /// or if they refer to objects that have different values in their relevant field properties.
        /// </returns>
        /// <seealso cref="Equals(object)"/>
        public static bool operator !=([CanBeNull] ComputerElement left, [CanBeNull] ComputerElement right)
        {
            // This must stay the exact negation of operator ==, so both use the same path.
            return !Equals(left, right);
        }

        /// <summary>
        /// Creates a new instance from specified <see cref="T:BriviNex.BaseLib.Network.HostElement"/>.
        /// </summary>
        /// <param name="hostElement">
        /// The <see cref="T:BriviNex.BaseLib.Network.HostElement"/> from which to create the instance.
        /// </param>
        /// <returns>
        /// An instance of <see cref="ComputerElement"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static ComputerElement FromHostElement([CanBeNull] HostElement hostElement)
        {
            // A null host element is allowed, and the result is still never null.
            ContractUtils.EnsuresNotNullResult<ComputerElement>();
            return (hostElement == null) ? new ComputerElement() : new ComputerElement(hostElement.HostName);
        }

        /// <summary>
        /// The name of the computer.
        /// </summary>
        [Testing.ValidValues(typeof(string))]
        [Testing.ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [Testing.PropertyBehavior(true)]
        [SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [NotNull, DefaultValue(DefaultMachineName)]
        [Description("The name of the computer.")]
        public string MachineName
        {
            get
            {
                // Callers may rely on a non-null name, so ToString, GetHashCode and IsLocal can
                // use it without null checks.
                ContractUtils.EnsuresNotNullResult<string>();
                return _machineName;
            }

            set
            {
                // Null is rejected with ArgumentNullException, as the InvalidValue test attribute
                // also requires; the empty string is a valid value meaning the local computer.
                ContractUtils.RequiresNotNull(value, nameof(value));
                _machineName = value;
            }
        }

        /// <summary>
        /// Determines whether the machine name is empty.
        /// </summary>
        /// <value>
        /// A value that is <b>true</b> if the property <see cref="MachineName"/> is empty,
        /// <b>false</b> otherwise.
        /// </value>
        [Category("Classification"), Description("Determines whether the machine name is empty."), DefaultValue(true)]
        public bool IsLocal
        {
            get
            {
                // A computer is local exactly when its name is empty; "." or the real local host
                // name count as remote here.
                return Extensions.StringExtension.IsEmpty(MachineName);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object, otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Null is unequal to any instance here; the operators reach the two-null case through
            // the static object.Equals, which handles nulls before calling this override.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact runtime type match is required, so a derived instance never equals a base
            // instance even with the same name; this keeps Equals symmetric when derived types
            // compare more fields.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast cannot fail because the types were just shown to be identical.
            return Equals((ComputerElement)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="ComputerElement"/> object.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from MachineName alone, so equal instances hash alike only as long as
            // equality also rests on the name; if Equals gains more fields, they may join the hash
            // but must not make equal objects hash differently.
            return MachineName.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current
        /// <see cref="ComputerElement"/> instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current
        /// <see cref="ComputerElement"/> instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // The result is the bare name, so the local computer renders as an empty string rather
            // than as null.
            return MachineName;
        }

        // _ComputerElement members

        string _ComputerElement.DisplayString
        {
            get
            {
                // COM clients get the same text as ToString, so both stay in step.
                return ToString();
            }
        }

        // This explicit COM member mirrors the public property, but its setter accepts null where
        // the public one does not.
        string _ComputerElement.MachineName
        {
            get
            {
                return MachineName;
            }
            set
            {
                // COM clients cannot see the NotNull contract, so a null passed through the
                // interface becomes DefaultMachineName, the empty string meaning the local
                // machine, instead of failing on the public setter's null check.
                MachineName = value ?? DefaultMachineName;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="ComputerElement"/> instance is equal to this
        /// <see cref="ComputerElement"/> instance.
        /// </summary>
        /// <returns>
        /// A boolean value.
        /// </returns>
        /// <param name="other">
        /// A <see cref="ComputerElement"/> instance to compare,
        /// or <b>null</b> to compare to a <b>null</b> reference of type <see cref="ComputerElement"/>,
        /// but not to any non-<b>null</b> reference.
        /// </param>
        /// <remarks>
        /// An instance is considered equal to another instance if they are considered equivalent
        /// (their important field properties have same values).
        /// Two <b>null</b> references are also considered equal, while a <b>null</b> reference and a non-null
        /// reference are considered different. Derived classes may provide additional comparison capabilities.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] ComputerElement other)
        {
            // Only a non-null instance may be passed; the object overload and the static operators
            // screen out null before they get here.
            ContractUtils.RequiresNotNull(other, nameof(other));

            return string.Equals(MachineName, other.MachineName, StringComparison.Ordinal);
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // The backing field is never null on any observable instance; the setter, the
            // constructors and the COM setter all keep null away from it.
            Contract.Invariant(_machineName != null);
        }

        // COM clients cannot reach object.GetType through the class interface, so the runtime type
        // is exposed explicitly.
        Type _ComputerElement.GetType()
        {
            return GetType();
        }
    }
}
