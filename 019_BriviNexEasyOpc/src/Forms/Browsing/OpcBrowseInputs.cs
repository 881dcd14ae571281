using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Contains inputs to OPC &quot;Classic&quot; user browsing.
    /// </summary>
    [Designable]
    [Description("Contains inputs to OPC \"Classic\" user browsing.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("03AECA28-CABD-4463-B4B9-FC09E3228B6B")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_OpcBrowseInputs))]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(OpcBrowseInputs))]
    [Instances("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseInputsInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public sealed class OpcBrowseInputs :
        _OpcBrowseInputs,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Default value of the <see cref="EnabledServerFamilies"/> property.
        /// </summary>
        public const ServerFamilies DefaultEnabledServerFamilies = ServerFamilies.OpcDataAccess | ServerFamilies.OpcAlarmsAndEvents;

        #region Constructor methods

        /// <summary>
        /// Initializes an instance of the <see cref="OpcBrowseInputs"/> class.
        /// </summary>
        public OpcBrowseInputs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcBrowseInputs" /> class.
        /// </summary>
        /// <param name="browseInputs">The <see cref="OpcBrowseInputs" /> object to use.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcBrowseInputs([NotNull] OpcBrowseInputs browseInputs)
        {
            // Rejected up front; without this the property read below would throw
            // NullReferenceException instead of naming the argument.
            if (browseInputs == null)
                throw new ArgumentNullException("browseInputs");

            // The field initializer already sets the default, and the copy below then goes through
            // the setter like any later assignment. No handler can be attached during
            // construction, so the change event raised there reaches no one.
            _enabledServerFamilies = DefaultEnabledServerFamilies;
            EnabledServerFamilies = browseInputs.EnabledServerFamilies;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Default object.
        /// </summary>
        [NotNull]
        public static OpcBrowseInputs Default
        {
            get
            {
                // A new instance on every read, so a caller that changes the result never alters
                // what the next caller gets.
                return new OpcBrowseInputs();
            }
        }

        /// <summary>
        /// The server family or families that can appear in the dialog.
        /// </summary>
        [Description("The server family or families that can appear in the dialog.")]
        [DefaultValue(DefaultEnabledServerFamilies)]
        [PropertyBehavior(true)]
        [ValidValue(ServerFamilies.None)]
        [ValidValue(ServerFamilies.OpcDataAccess)]
        [ValidValue(ServerFamilies.OpcAlarmsAndEvents)]
        [ValidValue(ServerFamilies.OpcDataAccess | ServerFamilies.OpcAlarmsAndEvents)]
        public ServerFamilies EnabledServerFamilies
        {
            get { return _enabledServerFamilies; }
            set
            {
                // Assigning the current value again does nothing and raises no PropertyChanged.
                if (value == _enabledServerFamilies)
                    return;
                _enabledServerFamilies = value;
                // The name passed must match the property name exactly, or bound controls will not
                // refresh.
                OnPropertyChanged("EnabledServerFamilies");
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Result of the operator.</returns>
        public static bool operator ==(
            [CanBeNull] OpcBrowseInputs left,
            [CanBeNull] OpcBrowseInputs right
            )
        {
            // Calls object.Equals(object, object): two nulls are equal, one null is unequal,
            // otherwise the Equals override runs. Writing left == right here would call this
            // operator again and recurse.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Result of the operator.</returns>
        public static bool operator !=(
            [CanBeNull] OpcBrowseInputs left,
            [CanBeNull] OpcBrowseInputs right
            )
        {
            return !Equals(left, right);
        }
        #endregion

        #region Public events

        // The handler list is left out of binary serialization, so subscribers are not carried
        // along with the settings; a deserialized copy starts with none.
        [field: NonSerialized]
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IEquatable<OpcBrowseInputs> Members

        /// <summary>
        /// Indicates whether this instance is equal to another instance of the <see cref="OpcBrowseInputs"/> class.
        /// </summary>
        /// <param name="other">An instance to compare to this one.</param>
        /// <returns>
        /// True if the instances are equal, false otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals([NotNull] OpcBrowseInputs other)
        {
            // Only reached from Equals(object) after the null and type checks, so other is never
            // null. This is the only state compared; any new field must be added here and to
            // GetHashCode together.
            return EnabledServerFamilies == other.EnabledServerFamilies;
        }

        #endregion

        #region Overridable event raising methods

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        private void OnPropertyChanged([NotNull, CallerMemberName] string propertyName = "")
        {
            // Copied to a local so a handler removed on another thread between the test and the
            // call cannot leave a null delegate being invoked.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Private members

        /// <summary>
        /// Backing store for the <see cref="EnabledServerFamilies"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServerFamilies _enabledServerFamilies = DefaultEnabledServerFamilies;

        #endregion

        #region Object overrides

        /// <summary>
        /// Compares the equality of this instance to another object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// True if <paramref name="obj" /> is an instance of the <see cref="OpcBrowseInputs"/> class and is equal to this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact type match; with a sealed class this equals an is-test, and it guarantees the
            // cast below succeeds.
            if (obj.GetType() != GetType())
                return false;
            return Equals((OpcBrowseInputs)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The flags value itself is the hash, so equal instances always hash alike. unchecked
            // keeps the cast from throwing under overflow checking. Changing EnabledServerFamilies
            // changes the hash, so an instance must not be modified while it is a key in a
            // hash-based collection.
            return unchecked((int)EnabledServerFamilies);
        }
        #endregion

        #region Explicit _OpcBrowseInputs implementations

        // With ClassInterfaceType.None, COM clients see only the declared interface, so the
        // display text and the .NET type are exposed through it explicitly.
        string _OpcBrowseInputs.DisplayString
        {
            get { return ToString(); }
        }

        Type _OpcBrowseInputs.GetType()
        {
            return GetType();
        }

        #endregion
    }
}
