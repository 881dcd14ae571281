/*
 * Represents an OPC-UA browse input that has no state, so every instance counts as equal to every
 * other. Equality runs through the operators, Equals(object) and a private Equals that always
 * returns true, and GetHashCode returns a constant to match. The explicit _UABrowseInputs members
 * expose a display string and the runtime type through the COM default interface.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// Contains inputs to OPC-UA user browsing.
	/// </summary>
	[PublicAPI]
	[Serializable]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UABrowseInputs))]
	[Instances("BriviNex.EasyOpcUAFactory.Forms.Browsing.UABrowseInputsInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Contains inputs to OPC-UA user browsing.")]
	[BriviNex.BaseLib.Annotations.Designable]
	[ClassInterface(ClassInterfaceType.None)]
	[CLSCompliant(true)]
	[ComDefaultInterface(typeof(_UABrowseInputs))]
	[ComVisible(true)]
	[Guid("1F58092E-A5D1-410E-9CD8-3071934FE9C4")]
	public sealed class UABrowseInputs :
		_UABrowseInputs, INotifyPropertyChanged
	{
		// There are no fields, so construction has nothing to set up.
		public UABrowseInputs()
		{
		}

		// Only the null check is done, because there is no state to copy from the source instance.
		public UABrowseInputs([NotNull] UABrowseInputs browseInputs)
		{
			if (browseInputs == null)
				throw new ArgumentNullException("browseInputs");
		}

		[NotNull]
		public static UABrowseInputs Default
		{
			// Each read builds a new instance, so callers never share one object through this
			// property.
			get { return new UABrowseInputs(); }
		}

		public static bool operator ==([CanBeNull] UABrowseInputs left, [CanBeNull] UABrowseInputs right)
		{
			// The static object.Equals returns true for the same reference and false if only one
			// side is null; otherwise it calls the Equals(object) override.
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] UABrowseInputs left, [CanBeNull] UABrowseInputs right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(Object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact type check turns down any other type before the cast below.
			if (obj.GetType() != GetType()) return false;
			return Equals((UABrowseInputs) obj);
		}

		public override int GetHashCode()
		{
			// The constant 0 keeps hashing consistent with Equals, which treats any two instances
			// as equal.
			return 0;
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[Description("Occurs when a property value changes.")]
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region _UABrowseInputs Members

		// The class does not override ToString and inherits from object, so this yields the type's
		// full name.
		string _UABrowseInputs.DisplayString
		{
			get
			{
				// Implementation: Alternate implementation could be to implement it ad hoc, without ToString().
				return ToString();
			}
		}

		// Forwards to Object.GetType so COM clients of the default interface can get the runtime
		// type.
		Type _UABrowseInputs.GetType()
		{
			return GetType();
		}

		#endregion

		// With no state to compare, any two non-null instances of this exact type are equal.
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private bool Equals([NotNull] UABrowseInputs other)
		{
			return true;
		}
	}
}
