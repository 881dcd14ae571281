/*
 * Holds the state of an OPC-UA browse: the current node descriptor and a collection of selected
 * node descriptors. Replacing the current descriptor, or any property change on it, raises
 * CurrentNodeDescriptorChanged. A change to the selection collection raises
 * SelectionDescriptorsChanged. The constructor stores the current descriptor by reference but
 * builds new descriptor objects for the selection. Equality compares the current descriptor and
 * the selection in order. The private Reset/ShouldSerialize pairs follow the designer naming
 * convention for restoring and persisting each property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// Contains inputs/outputs to/from OPC-UA user browsing.
	/// </summary>
	[PublicAPI]
	[Serializable]
	[ComVisible(true)]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseInputsOutputsInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UABrowseInputsOutputs))]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[CLSCompliant(true)]
	[ComDefaultInterface(typeof(_UABrowseInputsOutputs))]
	[Description("Contains inputs/outputs to/from OPC-UA user browsing.")]
	[BriviNex.BaseLib.Annotations.Designable]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("47D08B9F-F958-4DBA-B70F-F7BCCAF0EA7A")]
	public sealed partial class UABrowseInputsOutputs :
		_UABrowseInputsOutputs
	{
		[NotNull]
		public static UABrowseInputsOutputs Default
		{
			// Each read returns a new instance that holds a default descriptor and an empty
			// selection.
			get { return new UABrowseInputsOutputs(); }
		}

		/// <summary>
		/// Contains the default value of the <see cref="CurrentNodeDescriptor"/> property.
		/// </summary>
		[NotNull]
		public static UABrowseNodeDescriptor DefaultCurrentNodeDescriptor
		{
			// A new descriptor is built on each read, so ShouldSerializeCurrentNodeDescriptor
			// compares against a fresh object using the descriptor type's != operator.
			get { return new UABrowseNodeDescriptor(); }
		}

		// Chains to the main constructor with a default descriptor and an empty array.
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UABrowseInputsOutputs()
			: this(DefaultCurrentNodeDescriptor, new UABrowseNodeDescriptor[0])
		{
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UABrowseInputsOutputs(
			[NotNull] UABrowseNodeDescriptor currentNodeDescriptor,
			[NotNull] IEnumerable<UABrowseNodeDescriptor> selectionDescriptors)
		{
			// Both arguments are checked before any state is set.
			if (currentNodeDescriptor == null)
				throw new ArgumentNullException("currentNodeDescriptor");
			if (selectionDescriptors == null)
				throw new ArgumentNullException("selectionDescriptors");

			// Goes through the setter, so the PropertyChanged handler is attached;
			// _currentNodeDescriptor is still null here, so nothing is detached.
			CurrentNodeDescriptor = currentNodeDescriptor;
			// Each element is passed through the descriptor copy constructor, and ToList
			// enumerates the source only once.
			SelectionDescriptors = new UABrowseNodeDescriptorCollection(
				selectionDescriptors.Select(descriptor => new UABrowseNodeDescriptor(descriptor)).ToList());
			// The handler is attached after the collection is filled, so the initial items raise
			// no SelectionDescriptorsChanged.
			SelectionDescriptors.CollectionChanged += SelectionDescriptorsOnCollectionChanged;
		}

		public static bool operator ==([CanBeNull] UABrowseInputsOutputs left, [CanBeNull] UABrowseInputsOutputs right)
		{
			// Delegates to object.Equals, which handles null and identical references before
			// calling the Equals(object) override.
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] UABrowseInputsOutputs left, [CanBeNull] UABrowseInputsOutputs right)
		{
			return !Equals(left, right);
		}

		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UABrowseNodeDescriptor _currentNodeDescriptor;

		/// <summary>
		/// Contain information necessary to identify the current node.
		/// </summary>
		[Description("Contain information necessary to identify the current node.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseNodeDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[PropertyBehavior(true)]
		[ValidValues(typeof(UABrowseNodeDescriptor))]
		public UABrowseNodeDescriptor CurrentNodeDescriptor
		{
			get { return _currentNodeDescriptor; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				// This uses the descriptor type's == operator; on a match, the old instance is
				// kept and no event fires.
				if (value == _currentNodeDescriptor)
					return;
				// The null check covers the first assignment from the constructor.
				if (_currentNodeDescriptor != null)
					_currentNodeDescriptor.PropertyChanged -= CurrentNodeDescriptorOnPropertyChanged;
				_currentNodeDescriptor = value;
				// This subscription makes in-place edits of the descriptor raise
				// CurrentNodeDescriptorChanged.
				_currentNodeDescriptor.PropertyChanged += CurrentNodeDescriptorOnPropertyChanged;
				OnCurrentNodeDescriptorChanged();
			}
		}

		// The property name is dropped; listeners receive plain EventArgs.
		private void CurrentNodeDescriptorOnPropertyChanged(
			[NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnCurrentNodeDescriptorChanged();
		}

		private void ResetCurrentNodeDescriptor()
		{
			// Goes through the setter, so the handler moves to the new default and
			// CurrentNodeDescriptorChanged fires unless the values are equal.
			CurrentNodeDescriptor = DefaultCurrentNodeDescriptor;
		}

		private bool ShouldSerializeCurrentNodeDescriptor()
		{
			return CurrentNodeDescriptor != DefaultCurrentNodeDescriptor;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private UABrowseNodeDescriptorCollection _selectionDescriptors;

		/// <summary>
		/// Contain information that identifies the selected nodes (for multi-select mode).
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[Description("Contain information that identifies the selected nodes (for multi-select mode).")]
		[PropertyBehavior(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
		public UABrowseNodeDescriptorCollection SelectionDescriptors
		{
			get { return _selectionDescriptors; }
			// Outside code can change the contents but cannot swap the collection, so the
			// CollectionChanged subscription stays attached.
			private set { _selectionDescriptors = value; }
		}

		#region "Object identification"
		public override Boolean Equals(Object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact type check comes before the cast to the private Equals.
			if (obj.GetType() != GetType()) return false;
			return Equals((UABrowseInputsOutputs) obj);
		}

		public override int GetHashCode()
		{
			// Unchecked lets the multiply wrap instead of throwing in checked builds; for example,
			// with a descriptor hash of 5 and an element hash of 2, the result is 5*397=1985, then
			// 1985^2=1987.
			unchecked
			{
				var result = CurrentNodeDescriptor.GetHashCode();
				// Uses the same two parts as Equals, so equal instances produce equal hashes.
				result = (result*397) ^ (SelectionDescriptors.HashCodeOfElements());
				return result;
			}
		}
		#endregion // "Object identification"

		/// <summary>
		/// Occurs when the current node descriptor has changed.
		/// </summary>
		[Description("Occurs when the current node descriptor has changed.")]
		[field: NonSerialized]
		public event EventHandler CurrentNodeDescriptorChanged;

		/// <summary>
		/// Occurs when the selected set descriptors has changed.
		/// </summary>
		[Description("Occurs when the selected set descriptors has changed.")]
		[field: NonSerialized]
		public event EventHandler SelectionDescriptorsChanged;

		#region _UABrowseInputsOutputs Members

		string _UABrowseInputsOutputs.DisplayString
		{
			get
			{
				// Implementation: Alternate implementation could be to implement it ad hoc, without ToString().
				return ToString();
			}
		}

		Type _UABrowseInputsOutputs.GetType()
		{
			return GetType();
		}

		#endregion

		#region "Private Functions"
		// Callers guarantee that other is non-null and of this exact type. SequenceEqual is
		// order-sensitive, so the same descriptors in a different order compare unequal.
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		private Boolean Equals([NotNull] UABrowseInputsOutputs other)
		{
			return Equals(CurrentNodeDescriptor, other.CurrentNodeDescriptor)
				   && SelectionDescriptors.SequenceEqual(other.SelectionDescriptors);
		}

		private void ResetSelectionDescriptors()
		{
			// Clearing in place keeps the same collection object and its subscription.
			SelectionDescriptors.Clear();
		}

		private bool ShouldSerializeSelectionDescriptors()
		{
			// Persists only a non-empty selection, which matches the empty default set by the
			// parameterless constructor.
			return !(SelectionDescriptors.Count == 0);
		}

		private void SelectionDescriptorsOnCollectionChanged(
			[NotNull] object sender, [NotNull] NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			// Every collection change, whatever its action, is reported as one plain
			// SelectionDescriptorsChanged event.
			OnSelectionDescriptorsChanged();
		}

		private void OnCurrentNodeDescriptorChanged()
		{
			// Copying the delegate to a local first means an unsubscribe between the check and the
			// call cannot cause a null invocation.
			EventHandler handler = CurrentNodeDescriptorChanged;
			if (handler != null)
				handler(this, new EventArgs());
		}

		private void OnSelectionDescriptorsChanged()
		{
			// Uses the same local-copy pattern as OnCurrentNodeDescriptorChanged.
			EventHandler handler = SelectionDescriptorsChanged;
			if (handler != null)
				handler(this, new EventArgs());
		}
		#endregion // "Private Functions"
	}
}
