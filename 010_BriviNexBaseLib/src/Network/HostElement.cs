using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Networking;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Contains information gathered about a host (computer).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [InstancesAttribute("BriviNex.BaseLibFactory.Network.HostElementInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [InstancesAttribute(typeof(HostElement))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("04DAAC3C-A133-4568-9E0C-6C1462EB819E")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_HostElement))]
    [CLSCompliant(true)]
    [Description("Contains information gathered about a host (computer).")]
    [Designable]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class HostElement : _HostElement
    {
        #region Construction

        // ReSharper disable DoNotCallOverridableMethodsInConstructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public HostElement()
            : this(DefaultHostName)
        {
        }

        /// <summary>
        /// A copy constructor, creating a new instance having the same values
        /// as an existing instance.
        /// </summary>
        /// <param name="hostElement">
        /// The <see cref="HostElement"/> instance being copied.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public HostElement([NotNull] HostElement hostElement)
            : this(hostElement.HostName)
        {
            // This check is evaluated after the chained constructor has already dereferenced
            // hostElement.HostName. A null argument therefore fails with a NullReferenceException
            // before this contract is reached.
            Contract.Requires(hostElement != null);
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="hostName">
        /// The host name to be stored in this element.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public HostElement([NotNull] string hostName)
        {
            // A null name is rejected, which keeps the _hostName invariant from the start. The
            // empty string is allowed because it is DefaultHostName.
            Contract.Requires(hostName != null);
            _hostName = hostName;
        }

        // ReSharper restore DoNotCallOverridableMethodsInConstructor

        #endregion


        #region Public Constants

        /// <summary>
        /// Default host name.
        /// </summary>
        /// <remarks>
        /// <para>
        /// None.
        /// </para>
        /// </remarks>
        public const string DefaultHostName = "";

        #endregion


        #region Public properties

        /// <summary>
        /// Gets a host element instance corresponding to local host.
        /// </summary>
        /// <value>
        /// Host element instance corresponding to local host.
        /// </value>
        [NotNull]
        public static HostElement Local
        {
            // The getter never returns null, so callers can use the result directly.
            get { Contract.Ensures(Contract.Result<HostElement>() != null); return new HostElement(HostNameUtilities.DefaultLocalHostName); }
        }

        #endregion


        #region Public operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">
        /// Left side of the operator.
        /// </param>
        /// <param name="right">
        /// Right side of the operator.
        /// </param>
        /// <returns>
        /// True if the two operands are equal; false otherwise.
        /// </returns>
        public static bool operator ==([CanBeNull] HostElement left, [CanBeNull] HostElement right)
        {
            // object.Equals handles the null cases first and then calls the virtual Equals. Two
            // null operands compare equal, and null against an instance compares unequal.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">
        /// Left side of the operator.
        /// </param>
        /// <param name="right">
        /// Right side of the operator.
        /// </param>
        /// <returns>
        /// True if the two operands are not equal; false otherwise.
        /// </returns>
        public static bool operator !=([CanBeNull] HostElement left, [CanBeNull] HostElement right)
        {
            // This is defined as the exact negation of operator ==, so the two operators can never
            // disagree.
            return !object.Equals(left, right);
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Returns a host element instance determined from a computer element instance.
        /// </summary>
        /// <param name="computerElement"><see cref="ComputerElement"/> instance to be
        /// converted to a host element instance.</param>
        /// <returns>
        /// Host element instance determined from a computer element instance.
        /// </returns>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static HostElement FromComputerElement([CanBeNull] ComputerElement computerElement)
        {
            // The contract gives a non-null result even for a null computerElement. Callers do not
            // need to check for null.
            Contract.Ensures(Contract.Result<HostElement>() != null);

            return (computerElement == null) ? new HostElement() : new HostElement(computerElement.MachineName);
        }

        #endregion


        #region Public properties

        // ------------
        //  Properties
        //-------------

        /// <summary>
        /// The host (computer) name.
        /// </summary>
        /// <value>
        /// <para>
        /// The default value is an empty string (<c>String.Empty</c>).
        /// </para>
        /// <para>
        /// The host name can be local host name, DNS host name, IP address
        /// or any other string recognized by the Windows host name resolution
        /// mechanisms.
        /// </para>
        /// <para>
        /// Setting a host name does not change the semantics of this
        /// <see cref="HostElement"/> instance; in particular, it does not
        /// make the instance automatically refer to the host by that name.
        /// </para>
        /// </value>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [ValidValuesAttribute(typeof (string))]
        [Description("The name of the host.")]
        [InvalidValueAttribute(null, typeof (ArgumentNullException))]
        [PropertyBehaviorAttribute(true)]
        [ValidValuesAttribute("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultHostName)]
        [SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
        public string HostName
        {
            // The getter always returns a string, matching the _hostName invariant. Because of
            // that, GetHashCode and ToString can use the value without a null check.
            [NotNull]
            get
            {
                // This postcondition is what lets ToString keep its NotNull promise.
                Contract.Ensures(Contract.Result<string>() != null);

                return _hostName;
            }

            // Changing HostName changes GetHashCode. An instance held in a hash set or used as a
            // dictionary key must not have its name changed.
            set
            {
                // Assigning null breaks this contract. The InvalidValue attribute above declares
                // that case as ArgumentNullException.
                Contract.Requires(value != null);
                _hostName = value;
            }
        }

        /// <summary>
        /// Determines whether the host name is a local host.
        /// </summary>
        /// <value><c>True</c> if <see cref="HostName"/> property is an empty string
        /// (<c>String.Empty</c>); otherwise, <c>false</c>.</value>
        [Description("Determines whether the host name is a local host.")]
        [Category("Classification")]
        [DefaultValue(false)]
        public bool IsLocal
        {
            // This delegates to HostNameUtilities.IsLocal, so the result depends on how that
            // method classifies the name.
            get { return HostNameUtilities.IsLocal(HostName); }
        }

        #endregion


        #region object overrides

        /// <summary>
        /// Returns a value indicating whether the specified instance is equal to
        /// this instance.
        /// </summary>
        /// <param name="obj">
        /// The object to compare to this instance.
        /// </param>
        /// <returns>
        /// True if the specified object is equal to this instance;
        /// false otherwise.
        /// </returns>
        public override bool Equals(object obj)
        {
            // These checks run in order: null, same reference, then exact runtime type. The exact
            // type check means a base instance and a derived instance with the same name never
            // compare equal.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail here, because the type check above has already established that
            // obj has the same runtime type.
            return Equals((HostElement) obj);
        }

        // ReSharper disable NonReadonlyFieldInGetHashCode

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code of this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is based only on HostName, so any Equals override must also compare
            // HostName for equal objects to keep equal hash codes.
            return HostName.GetHashCode();
        }

        // ReSharper restore NonReadonlyFieldInGetHashCode

        /// <summary>
        /// Returns a string associated with this element.
        /// </summary>
        /// <returns>
        /// A string associated with this element.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The returned value is human-readable.
        /// </para>
        /// </remarks>
        [NotNull]
        public override string ToString()
        {
            return HostName;
        }

        #endregion


        #region _HostElement Member

        // This COM display string always equals ToString, which is the host name.
        string _HostElement.DisplayString
        {
            get { return ToString(); }
        }

        // COM clients see HostName through this explicit interface member rather than the class
        // property.
        string _HostElement.HostName
        {
            get { return HostName; }
            // The interface setter does nothing, so a value assigned through _HostElement is
            // ignored.
            set { }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Determines whether the specified <see cref="HostElement"/>
        /// is equal to the current <see cref="HostElement"/>.
        /// </summary>
        /// <param name="other">
        /// The <see cref="HostElement"/> to compare with this
        /// <see cref="HostElement"/>.
        /// </param>
        /// <returns>
        /// True if the specified <see cref="HostElement"/>
        /// is equal to this <see cref="HostElement"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] HostElement other)
        {
            // Equals(object) only calls this after its null and type checks, so the argument is
            // always a non-null instance of the same type.
            Contract.Requires(other != null);

            return string.Equals(HostName, other.HostName, StringComparison.Ordinal);
        }

        #endregion


        #region Private fields

        // This is hidden from the debugger view. Inspect the HostName property instead.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _hostName;

        #endregion


        #region Private methods

        /// <summary>
        /// Class invariant.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // A null _hostName is never valid, so GetHashCode and ToString can dereference it
            // without a check.
            Contract.Invariant(_hostName != null);
        }

        // ReSharper disable UnusedMember.Local

        // ReSharper disable once InconsistentNaming
        Type _HostElement.GetType()
        {
            // This exposes the runtime type through the COM interface, which does not see
            // object.GetType.
            return GetType();
        }

        // ReSharper restore UnusedMember.Local

        #endregion
    }
}
