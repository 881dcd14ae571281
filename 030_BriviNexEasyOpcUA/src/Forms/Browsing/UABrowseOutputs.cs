using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// OPC UA user browse outputs.
	/// </summary>
	/// 
	/// <remarks>
	/// 
	/// <para>
	/// Most users should avoid using this class directly, and stick to
	/// <see cref="UABrowse"/> or <see cref="UABrowser"/> classes.
	/// or their COM-Interop equivalents (for COM
	/// clients such as Visual Basic 6).
	/// </para>
	/// 
	/// </remarks>
	/// 
	/// <seealso cref="UABrowseOutputs"/>
	/// <seealso cref="UABrowseMode"/>
	/// <seealso cref="UABrowse"/>
	/// <seealso cref="UABrowser"/>
	/// 
	[Serializable]
	[CLSCompliant(true)]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_UABrowseOutputs))]
	[Guid("5FAE39C3-F0F0-46B9-895A-8AAD9E70ED31")]
	[Description("Contains outputs from OPC-UA user browsing.")]
	[Designable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Instances("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseOutputsInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UABrowseOutputs))]
	public sealed partial class UABrowseOutputs : _UABrowseOutputs
	{
		/// <summary>
		/// Data of the browsed node.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UABrowseNodeElement _currentNodeElement;

		// ReSharper disable FieldCanBeMadeReadOnly.Local
		// Backing property is reset
		/// <summary>
		/// Data of the selected elements.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UABrowseNodeElementCollection _selectionElements;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		#region Construction

		/// <overloads>
		/// Initializes a new instance of the <see cref="UABrowseOutputs"/> class.
		/// </overloads>
		/// 
		/// <summary>
		/// Initializes a new instance of the <see cref="UABrowseOutputs"/> class with
		/// default values.
		/// </summary>
		public UABrowseOutputs()
			: this(DefaultCurrentNodeElement, new UABrowseNodeElement[0])
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UABrowseOutputs"/> class, using
		/// the specified current node element.
		/// </summary>
		/// <param name="currentNodeElement">
		/// The data of the browsed node.
		/// </param>
		/// <param name="selectionElements">
		/// The data of the selected elements.
		/// </param>
		public UABrowseOutputs([NotNull] UABrowseNodeElement currentNodeElement,
		                       [NotNull] IEnumerable<UABrowseNodeElement> selectionElements)
		{
			// Both arguments are checked before any assignment, so a failed call leaves no partly
			// initialized state.
			if (currentNodeElement == null)
				throw new ArgumentNullException(nameof(currentNodeElement));
			if (selectionElements == null)
				throw new ArgumentNullException(nameof(selectionElements));
			Contract.EndContractBlock();

			// The current node element is stored by reference and not copied.
			CurrentNodeElement = currentNodeElement;
			// Each selection element is copied, so changes made later to the caller's elements do
			// not affect these outputs. ToList also forces a lazy sequence to be enumerated only
			// once, here.
			SelectionElements = new UABrowseNodeElementCollection(
				selectionElements.Select(element => new UABrowseNodeElement(element)).ToList());
		}

		#endregion

		#region Static Fields

		/// <summary>
		/// Gets a new instance of default browse outputs.
		/// </summary>
		[NotNull]
		public static UABrowseOutputs Default
		{
			// A new instance is returned on every call, so Default cannot be changed through a
			// shared object.
			get { return new UABrowseOutputs(); }
		}

		/// <summary>
		/// Default <see cref="CurrentNodeElement"/> value.
		/// </summary>
		[NotNull]
		public static UABrowseNodeElement DefaultCurrentNodeElement
		{
			// A new element is returned on every call, so comparisons with it rely on value
			// equality, not reference identity.
			get { return new UABrowseNodeElement(); }
		}

		#endregion

		#region Operators

		/// <overloads>
		/// Determines whether two specified instances are equal.
		/// </overloads>
		/// 
		/// <summary>
		/// Determines whether two specified instances of <see cref="UABrowseOutputs"/>
		/// are equal.
		/// </summary>
		/// <param name="left">The left argument.</param>
		/// <param name="right">The right argument.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator ==(
			[CanBeNull] UABrowseOutputs left, [CanBeNull] UABrowseOutputs right)
		{
			// The static object.Equals handles nulls on either side before calling the Equals
			// override.
			return Equals(left, right);
		}

		/// <summary>
		/// Determines whether two specified instances of <see cref="UABrowseOutputs"/>
		/// are not equal.
		/// </summary>
		/// <param name="left">The left argument.</param>
		/// <param name="right">The right argument.</param>
		/// <returns>
		/// <b>true</b> if the instances are not equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator !=(
			[CanBeNull] UABrowseOutputs left, [CanBeNull] UABrowseOutputs right)
		{
			return !Equals(left, right);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Determines information about the current node that has been browsed (whose
		/// properties or children have been displayed to the user).
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		[ValidValues(typeof(UABrowseNodeElement))]
		[ValidValues("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseNodeElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[PropertyBehavior(true)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[Description("Contains information gathered about the current node.")]
		[RefreshProperties(RefreshProperties.All)]
		public UABrowseNodeElement CurrentNodeElement
		{
			// The constructors always set this field and the setter rejects null, so the getter
			// never returns null.
			get { return _currentNodeElement; }
			set
			{
				// Null is rejected so that Equals and GetHashCode can read this property without
				// checking for null.
				if (value == null)
					throw new ArgumentNullException(nameof(value));
				Contract.EndContractBlock();

				_currentNodeElement = value;
			}
		}

		/// <summary>
		/// Determines information about the selected nodes (for multiple selection).
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[PropertyBehavior(true)]
		[Description("Contains information gathered about the selected nodes (for multi-select mode).")]
		public UABrowseNodeElementCollection SelectionElements
		{
			// The private setter is called only from the constructor. After that the collection
			// instance stays the same, and its content changes only through Clear or through
			// direct changes to the collection.
			get { return _selectionElements; }
			private set { _selectionElements = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="Object"/>
		/// is equal to this instance.
		/// </summary>
		/// <param name="obj">Instance to compare to.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// If parameter is null return false.
			if (ReferenceEquals(null, obj))
				return false;

			// Optimization for a common success case.
			if (ReferenceEquals(this, obj))
				return true;

			// If run-time types are not exactly the same, return false.
			if (obj.GetType() != GetType())
				return false;

			// Return true if the fields match.
			return Equals((UABrowseOutputs) obj);
		}

		/// <summary>
		/// Returns hash code for the instance.
		/// </summary>
		/// <returns>
		/// Integer hash code.
		/// </returns>
		public override int GetHashCode()
		{
			// Because the hash covers the collection contents, changing the selection after the
			// outputs are placed in a hashed container changes their hash.
			int result = CurrentNodeElement.GetHashCode();
			// This is not wrapped in unchecked, so it relies on the project's default overflow
			// setting for arithmetic.
			result = (result*397) ^ SelectionElements.HashCodeOfElements();
			return result;
		}

		#endregion

		#region _UABrowseOutputs Members

		// COM clients get the same text as ToString.
		String _UABrowseOutputs.DisplayString
		{
			get { return ToString(); }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Determines whether the specified <see cref="UABrowseOutputs"/>
		/// is equal to this instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")] // Done via precondition contract.
		private bool Equals([NotNull] UABrowseOutputs other)
		{
			// The selection is compared in order, so the same elements in a different order make
			// the outputs unequal.
			return
				Equals(CurrentNodeElement, other.CurrentNodeElement) &&
				SelectionElements.SequenceEqual(other.SelectionElements);
		}

		// This relies on the == operator of the element type. Since the default is a new object
		// each time, only an operator that compares values lets a default value be skipped.
		private bool ShouldSerializeCurrentNodeElement()
		{
			return CurrentNodeElement != DefaultCurrentNodeElement;
		}
		
		// The collection is cleared in place instead of being replaced, because its setter is
		// private.
		private void ResetSelectionElements()
		{
			SelectionElements.Clear();
		}

		// An empty selection counts as the default and is not serialized.
		private bool ShouldSerializeSelectionElements()
		{
			return SelectionElements.Count != 0;
		}

		// COM clients cannot reach Object.GetType through the interface, so it is exposed
		// explicitly here.
		Type _UABrowseOutputs.GetType()
		{
			return GetType();
		}

		#endregion
	}
}
