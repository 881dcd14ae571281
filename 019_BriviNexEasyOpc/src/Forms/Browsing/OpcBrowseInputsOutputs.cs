/*
 * Holds the state a browsing dialog both reads and writes back: the node currently shown and the
 * nodes selected. The constructor stores the current descriptor by reference but copies each
 * incoming selection into a new collection, then subscribes to that collection's change
 * notifications. The CurrentNodeDescriptor setter moves a PropertyChanged subscription from the
 * old descriptor to the new one, so replacing the descriptor and editing it in place both end in
 * CurrentNodeDescriptorChanged. Equality and hashing combine the current descriptor with the
 * ordered selections, and the private Reset/ShouldSerialize pairs follow the System.ComponentModel
 * naming convention that designers use to restore or skip default values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Contains inputs/outputs to/from OPC &quot;Classic&quot; user browsing.
    /// </summary>
    [Designable]
    [Description("Contains inputs/outputs to/from OPC \"Classic\" user browsing.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("01E2D03D-86A8-41F1-B648-4E2D0B774A02")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_OpcBrowseInputsOutputs))]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(OpcBrowseInputsOutputs))]
    [Instances("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseInputsOutputsInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public sealed partial class OpcBrowseInputsOutputs : _OpcBrowseInputsOutputs
    {
        #region Constructor methods

        /// <summary>
        /// Initializes an instance of the <see cref="OpcBrowseInputsOutputs" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OpcBrowseInputsOutputs()
            : this(DefaultCurrentNodeDescriptor, new OpcBrowseNodeDescriptor[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcBrowseInputsOutputs" /> class.
        /// </summary>
        /// <param name="currentNodeDescriptor">The current node descriptor.</param>
        /// <param name="selectionDescriptors">The descriptors of the items selected.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OpcBrowseInputsOutputs(
            [NotNull] OpcBrowseNodeDescriptor currentNodeDescriptor,
            [NotNull] IEnumerable<OpcBrowseNodeDescriptor> selectionDescriptors
            )
        {
            // Both arguments are checked before anything is assigned, so a null input throws
            // before any event subscription is made.
            if (currentNodeDescriptor == null)
                throw new ArgumentNullException("currentNodeDescriptor");
            if (selectionDescriptors == null)
                throw new ArgumentNullException("selectionDescriptors");

            // Assigning through the property rather than the field attaches the PropertyChanged
            // handler. The caller's descriptor object is kept as is, so the caller's later edits
            // to it raise this instance's CurrentNodeDescriptorChanged.
            CurrentNodeDescriptor = currentNodeDescriptor;
            // Each selection passes through the OpcBrowseNodeDescriptor copy constructor, and
            // ToList enumerates the input exactly once. The collection therefore holds new
            // descriptor objects rather than the caller's; an empty input gives an empty
            // collection.
            SelectionDescriptors = new OpcBrowseNodeDescriptorCollection(
                selectionDescriptors.Select(descriptor => new OpcBrowseNodeDescriptor(descriptor)).ToList());
            // Subscribed once, on the collection built above. ResetSelectionDescriptors clears
            // this same instance rather than replacing it, so the subscription stays attached.
            SelectionDescriptors.CollectionChanged += SelectionDescriptorsOnCollectionChanged;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Default object.
        /// </summary>
        [NotNull]
        public static OpcBrowseInputsOutputs Default
        {
            get
            {
                // A new instance is built on every read, so changes made to one Default result
                // never show up in the next.
                return new OpcBrowseInputsOutputs();
            }
        }

        /// <summary>
        /// Default current node descriptor.
        /// </summary>
        [NotNull]
        public static OpcBrowseNodeDescriptor DefaultCurrentNodeDescriptor
        {
            get
            {
                // Returns a new descriptor on each call. ShouldSerializeCurrentNodeDescriptor
                // therefore compares against a distinct object, and its result comes from the
                // descriptor type's != operator.
                return new OpcBrowseNodeDescriptor();
            }
        }

        /// <summary>
        /// Contain information necessary to identify the current node.
        /// </summary>
        [Description("Contain information necessary to identify the current node.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(OpcBrowseNodeDescriptor))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseNodeDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public OpcBrowseNodeDescriptor CurrentNodeDescriptor
        {
            get { return _currentNodeDescriptor; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                // Null is rejected, which matches the InvalidValue(null, ArgumentNullException)
                // attribute declared on this property.
                if (value == null)
                    throw new ArgumentNullException("value");

                // Reassigning the descriptor already held returns early, so the same handler is
                // never attached twice and no event is raised.
                if (value == _currentNodeDescriptor)
                    return;
                // The field is still null on the first assignment, which comes from the
                // constructor, so there is nothing to detach then.
                if (_currentNodeDescriptor != null)
                    _currentNodeDescriptor.PropertyChanged -= CurrentNodeDescriptorOnPropertyChanged;
                _currentNodeDescriptor = value;
                // The old descriptor is detached before the field is replaced, so its later edits
                // no longer raise this object's event. Edits made in place to the new descriptor
                // now raise CurrentNodeDescriptorChanged.
                _currentNodeDescriptor.PropertyChanged += CurrentNodeDescriptorOnPropertyChanged;
                // Replacing the descriptor raises the same event as editing it, so listeners need
                // to handle only one kind of notification.
                OnCurrentNodeDescriptorChanged();
            }
        }

        /// <summary>
        /// Contain information that identifies the selected nodes (for multi-select mode).
        /// </summary>
        [Description("Contain information that identifies the selected nodes (for multi-select mode).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public OpcBrowseNodeDescriptorCollection SelectionDescriptors
        {
            get { return _selectionDescriptors; }
            // The setter is private, so callers change the selections through the collection
            // itself, and the CollectionChanged subscription stays on the one instance.
            private set { _selectionDescriptors = value; }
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
            [CanBeNull] OpcBrowseInputsOutputs left,
            [CanBeNull] OpcBrowseInputsOutputs right
            )
        {
            // The static object.Equals returns true when both operands are null or the same
            // reference, and false when exactly one is null. Otherwise it calls the Equals(object)
            // override below.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Result of the operator.</returns>
        public static bool operator !=(
            [CanBeNull] OpcBrowseInputsOutputs left,
            [CanBeNull] OpcBrowseInputsOutputs right
            )
        {
            return !Equals(left, right);
        }
        #endregion

        #region Public events

        // Goes through the setter, so the old descriptor is detached and
        // CurrentNodeDescriptorChanged is raised.
        private void ResetCurrentNodeDescriptor()
        {
            CurrentNodeDescriptor = DefaultCurrentNodeDescriptor;
        }

        private bool ShouldSerializeCurrentNodeDescriptor()
        {
            // Returns true when the current descriptor differs from a freshly built default
            // descriptor.
            return CurrentNodeDescriptor != DefaultCurrentNodeDescriptor;
        }

        private void ResetSelectionDescriptors()
        {
            // Clears the existing collection in place instead of assigning a new one, which keeps
            // the CollectionChanged subscription.
            SelectionDescriptors.Clear();
        }


        private bool ShouldSerializeSelectionDescriptors()
        {
            // Selections are serialized only when at least one exists; an empty collection counts
            // as the default.
            return SelectionDescriptors.Count != 0;
        }

        // The backing delegate is excluded from binary serialization, so subscribers are not
        // carried along and the event starts with no handlers after deserialization.
        [field: NonSerialized]
        [Description("Occurs when the current node descriptor has changed.")]
        public event EventHandler CurrentNodeDescriptorChanged;

        [field: NonSerialized]
        [Description("Occurs when the selected set descriptors has changed.")]
        public event EventHandler SelectionDescriptorsChanged;

        #endregion

        #region IEquatable<OpcBrowseInputsOutputs> Members

        /// <summary>
        /// Indicates whether this instance is equal to another instance of the <see cref="OpcBrowseInputsOutputs"/> class.
        /// </summary>
        /// <param name="other">An instance to compare to this one.</param>
        /// <returns>
        /// True if the instances are equal, false otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals([NotNull] OpcBrowseInputsOutputs other)
        {
            // The setter rejects null, so CurrentNodeDescriptor can be dereferenced here.
            // SequenceEqual compares the selections element by element in order, so the same
            // descriptors in a different order make the two objects unequal.
            return
                CurrentNodeDescriptor.Equals(other.CurrentNodeDescriptor) &&
                SelectionDescriptors.SequenceEqual(other.SelectionDescriptors);
        }

        #endregion

        #region Overridable event raising methods

        private void OnCurrentNodeDescriptorChanged()
        {
            EventHandler handler = CurrentNodeDescriptorChanged;
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            if (handler != null)
                handler(this, new EventArgs());
        }

        private void OnSelectionDescriptorsChanged()
        {
            EventHandler handler = SelectionDescriptorsChanged;
            if (handler != null)
                handler(this, new EventArgs());
        }
        #endregion

        #region Private members

        /// <summary>
        /// Backing store for the <see cref="CurrentNodeDescriptor"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseNodeDescriptor _currentNodeDescriptor;

        // Any property change on the current descriptor raises CurrentNodeDescriptorChanged; the
        // sender and the property name are ignored.
        private void CurrentNodeDescriptorOnPropertyChanged(
            [NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnCurrentNodeDescriptorChanged();
        }

        /// <summary>
        /// Backing store for the <see cref="SelectionDescriptors"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseNodeDescriptorCollection _selectionDescriptors;

        // Every kind of collection change is forwarded as SelectionDescriptorsChanged, and the
        // change details are dropped.
        private void SelectionDescriptorsOnCollectionChanged(
            [NotNull] object sender, [NotNull] NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            OnSelectionDescriptorsChanged();
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Compares the equality of this instance to another object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// True if <paramref name="obj" /> is an instance of the <see cref="OpcBrowseInputsOutputs"/> class and is equal to this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires the exact runtime type, so the cast below cannot fail.
            if (obj.GetType() != GetType())
                return false;
            return Equals((OpcBrowseInputsOutputs)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The unchecked block lets the multiplication below wrap on overflow instead of
                // throwing.
                int result = CurrentNodeDescriptor.GetHashCode();
                // Multiplying by 397 before the XOR keeps the two parts from cancelling out. For
                // example, a descriptor hash of 1 and an element hash of 5 give 397 ^ 5 = 392.
                result = (result * 397) ^ SelectionDescriptors.HashCodeOfElements();
                return result;
            }
        }
        #endregion

        #region Explicit _OpcBrowseInputsOutputs implementations

        // COM clients get the display text from ToString.
        string _OpcBrowseInputsOutputs.DisplayString
        {
            get { return ToString(); }
        }

        // Gives COM callers the runtime type through the default interface, since they cannot
        // reach object.GetType directly.
        Type _OpcBrowseInputsOutputs.GetType()
        {
            return GetType();
        }

        #endregion
    }
}
