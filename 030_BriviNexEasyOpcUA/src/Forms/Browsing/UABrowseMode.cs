using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// OPC UA dialog browse mode.
	/// </summary>
	/// 
	/// <remarks>
	/// 
	/// <para>
	/// Most users should avoid using this class directly, and stick to
	/// <see cref="UABrowseMode"/>, <see cref="UABrowseOutputs"/> and other UA browsing classes or their
	/// COM-Interop equivalents (for COM clients such as Visual Basic 6).
	/// </para>
	/// 
	/// </remarks>
	/// 
	/// <seealso cref="UABrowseOutputs"/>
	/// <seealso cref="UABrowse"/>
	/// <seealso cref="UABrowser"/>
	/// 
	[Serializable]
	[CLSCompliant(true)]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_UABrowseMode))]
	[Guid("25209B73-641B-4045-B486-E6E72C7DBE8B")]
	[Description("Determines the OPC-UA user browsing mode.")]
	[Designable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Instances(typeof(UABrowseMode))]
	[Instances("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseModeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")] // Base not ComVisible.
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")] // Consistency.
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public sealed class UABrowseMode : BrowseMode, _UABrowseMode
	{
		#region Constants

		/// <summary>
		/// Default item browse mode's <see cref="AnchorElementType"/> property value.
		/// </summary>
		public const UAElementType DefaultAnchorElementType = UAElementType.None;

		/// <summary>
		/// Default item browse mode's <see cref="SelectableNodeClasses"/> property value.
		/// </summary>
		public const UANodeClass DefaultSelectableNodeClasses = UANodeClass.Variable;
  
		/// <summary>
		/// The subtype of the selected element (one of <see cref="UAElementType"/>).
		/// </summary>
		/// <remarks>
		/// By default, we select a UA node.
		/// </remarks>
		public const UAElementType DefaultSelectElementType = UAElementType.Node;
  
		#endregion

		#region Construction

		/// <overloads>
		/// Initializes a new instance of the <see cref="UABrowseMode"/> class.
		/// </overloads>
		/// 
		/// <summary>
		/// Initializes a new instance of the <see cref="UABrowseMode"/> class with
		/// default values.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] // Sealed.
		public UABrowseMode()
		{
			// Every instance starts from the same three defaults, so a new object compares equal
			// to Default and to any other freshly constructed instance.
			AnchorElementType = DefaultAnchorElementType;
			SelectableNodeClasses = DefaultSelectableNodeClasses;
			SelectElementType = DefaultSelectElementType;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UABrowseMode"/> class, copying it
		/// from another instance.
		/// </summary>
		/// <param name="browseMode">
		/// Instance to copy from.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] // Sealed.
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] // Done via contract.
		public UABrowseMode([NotNull] UABrowseMode browseMode)
			: base(browseMode)
		{
			// The base constructor has already read from browseMode before this check runs, so a
			// null argument may fail inside the base constructor before this exception is reached.
			if (browseMode == null)
				throw new ArgumentNullException(nameof(browseMode));
			Contract.EndContractBlock();

			// All three own properties must be copied here; a property added later and left out of
			// this list would make a copy compare unequal to its source.
			AnchorElementType = browseMode.AnchorElementType;
			SelectableNodeClasses = browseMode.SelectableNodeClasses;
			SelectElementType = browseMode.SelectElementType;
		}

		#endregion
  
		#region Static Fields
  
		/// <summary>
		/// Gets a new instance of a default item browse mode.
		/// </summary>
		[NotNull]
		public static UABrowseMode Default
		{
			// A new instance is returned on every call, so callers may change the result without
			// affecting other users of Default.
			get { return new UABrowseMode(); }
		}
  
		#endregion
  
		#region Operators
  
		/// <overloads>
		/// Determines whether two specified instances are equal.
		/// </overloads>
		/// 
		/// <summary>
		/// Determines whether two specified instances of <see cref="UABrowseMode"/>
		/// are equal.
		/// </summary>
		/// <param name="left">The left argument.</param>
		/// <param name="right">The right argument.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator ==(
			[CanBeNull] UABrowseMode left, [CanBeNull] UABrowseMode right)
		{
			// This goes through the static object.Equals, which handles nulls on either side and
			// then calls the Equals override, so two nulls compare equal and one null compares
			// unequal.
			return Equals(left, right);
		}
  
		/// <summary>
		/// Determines whether two specified instances of <see cref="UABrowseMode"/>
		/// are not equal.
		/// </summary>
		/// <param name="left">The left argument.</param>
		/// <param name="right">The right argument.</param>
		/// <returns>
		/// <b>true</b> if the instances are not equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator !=(
			[CanBeNull] UABrowseMode left, [CanBeNull] UABrowseMode right)
		{
			// This must stay the exact negation of the == operator so that the two operators never
			// disagree.
			return !Equals(left, right);
		}

		#endregion

		/// <summary>
		/// Gets or sets the type of the anchor element.
		/// </summary>
		/// <remarks>
		/// This is the element (the address space) that is "opened"
		/// without any user interaction before the user starts selecting.
		/// </remarks>
		[ValidValues(typeof(UAElementType))]
		[PropertyBehavior(true)]
		[DefaultValue(DefaultAnchorElementType), RefreshProperties(RefreshProperties.All)]
		[Description("Type of the anchor element. Determines the part of the selection that is given on input and cannot be changed by the user.")]
		public UAElementType AnchorElementType { get; set; }

		/// <summary>
		/// Gets or sets the classes of nodes that the user is allowed to select in the dialog.
		/// </summary>
		[ValidValues(typeof(UANodeClass))]
		[PropertyBehavior(true)]
		[DefaultValue(DefaultSelectableNodeClasses), RefreshProperties(RefreshProperties.All)]
		[Description("The classes of nodes that the user is allowed to select in the dialog.")]
		[Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		public UANodeClass SelectableNodeClasses { get; set; }

		/// <summary>
		/// Gets or sets the type of the element that the user eventually
		/// needs to select in order to finalize the dialog.
		/// </summary>
		[DefaultValue(DefaultSelectElementType), RefreshProperties(RefreshProperties.All)]
		[Description("The type of the element that the user needs to select in order to finalize the dialog.")]
		[PropertyBehavior(true)]
		[ValidValues(typeof(UAElementType))]
		public UAElementType SelectElementType { get; set; }

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="Object"/>
		/// is equal to this instance.
		/// </summary>
		/// <param name="obj">Instance to compare to.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		public override bool Equals([CanBeNull] Object obj)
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
			return Equals((UABrowseMode) obj);
		}

		/// <summary>
		/// Returns hash code for the instance.
		/// </summary>
		/// <returns>
		/// Integer hash code.
		/// </returns>
		public override int GetHashCode()
		{
			// The base hash is folded in first so that the hash covers the same base state that
			// Equals compares through base.Equals.
			int result = base.GetHashCode();
			unchecked
			{
				// Wrapping multiplication is intended here; with unchecked, an overflow wraps
				// instead of throwing.
				result = (result*397) ^ (int) AnchorElementType;
				// SelectableNodeClasses is left out of the hash. This is allowed because instances
				// that differ only in that property still compare unequal, and equal instances
				// still get equal hashes.
				result = (result*397) ^ (int) SelectElementType;
			}

			return result;
		}

		/// <summary>
		/// Determines whether the specified element type is selectable.
		/// </summary>
		/// <param name="elementType">Element type to check for.</param>
		/// <returns>
		/// <b>true</b> if the element type is selectable, <b>false</b> otherwise.
		/// </returns>
		public bool IsSelectable(UAElementType elementType)
		{
			// Only an exact match counts; SelectElementType is a single value, not a set of flags.
			return (elementType == SelectElementType);
		}

		/// <summary>
		/// Returns a text representation of the instance for user display.
		/// </summary>
		/// <returns>
		/// A string with the text representation.
		/// </returns>
		public override String ToString()
		{
			// For example, Node as anchor, Variable as target and multi-select on gives "Node ->
			// Variable*". Without multi-select the asterisk is omitted.
			return String.Format(CultureInfo.CurrentCulture, "{0} -> {1}{2}",
				AnchorElementType, SelectElementType, (MultiSelect ? "*" : ""));
		}
 
		#endregion

		#region _UABrowseMode Members

		/// <summary>
		/// Returns a text representation of the instance for user display.
		/// </summary>
		/// <returns>
		/// A string with the text representation.
		/// </returns>
		String _UABrowseMode.DisplayString
		{
			// COM clients get the same text as ToString, so both views stay consistent.
			get { return ToString(); }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Determines whether the specified <see cref="UABrowseMode"/>
		/// is equal to this instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>
		/// <b>true</b> if the instances are equal, <b>false</b> otherwise.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")] // Done via precondition contract.
		private bool Equals([NotNull] UABrowseMode other)
		{
			// Equality requires equal base state and all three own properties; the GetHashCode
			// override must stay consistent with this.
			return
				base.Equals(other) &&
				AnchorElementType == other.AnchorElementType &&
				SelectableNodeClasses == other.SelectableNodeClasses &&
				SelectElementType == other.SelectElementType;
		}

		// COM clients cannot reach Object.GetType through the interface, so it is exposed
		// explicitly here.
		Type _UABrowseMode.GetType()
		{
			return base.GetType();
		}

		// The following members forward the base-class state through the COM interface, so COM
		// clients and managed callers see the same values.
		bool _UABrowseMode.ManualNodes
		{
			get { return base.ManualNodes; }
			set { base.ManualNodes = value; }
		}

		bool _UABrowseMode.MultiSelect
		{
			get { return base.MultiSelect; }
			set { base.MultiSelect = value; }
		}

		bool _UABrowseMode.ShowListBranches
		{
			get { return base.ShowListBranches; }
			set { base.ShowListBranches = value; }
		}

		#endregion
	}
}
