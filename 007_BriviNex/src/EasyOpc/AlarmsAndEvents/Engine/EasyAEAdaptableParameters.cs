using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using Contracts = System.Diagnostics.Contracts.Contract;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
	/// <summary>
	/// Adaptable parameters for non-isolated client objects.
	/// </summary>
	[Instances(typeof(EasyAEAdaptableParameters))]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ComDefaultInterface(typeof(_EasyAEAdaptableParameters))]
	[ComVisible(true)]
	[CLSCompliant(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	[Guid("26773901-3D62-4F28-9193-7616913F56B1")]
	[Description("Adaptable parameters for non-isolated client objects.")]
	[MembersFrom(typeof(_Parameters))]
	[Designable]
	public class EasyAEAdaptableParameters : Parameters, _EasyAEAdaptableParameters, INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EasyAEAdaptableParameters() {}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="adaptableParameters">
		/// Object whose properties should be copied to this instance.
		/// </param>
		public EasyAEAdaptableParameters([NotNull] EasyAEAdaptableParameters adaptableParameters)
		{
			// Precondition only: this class declares no data members, so nothing is copied from
			// the argument.
			Contracts.Requires<ArgumentNullException>(adaptableParameters != null, "adaptableParameters");
		}

		#endregion

		#region Standard Data Members

		/// <summary>
		/// Returns a default value of this type.
		/// </summary>
		[NotNull]
		public static EasyAEAdaptableParameters Default { get { return new EasyAEAdaptableParameters(); } }

		#endregion

		#region Equality

		/// <summary>
		/// Tests object (class) equality.
		/// </summary>
		public static bool operator ==([CanBeNull] EasyAEAdaptableParameters left, [CanBeNull] EasyAEAdaptableParameters right)
		{
			// The static object.Equals returns true when both are null and false when exactly one
			// is null. Otherwise it calls the Equals override.
			return Equals(left, right);
		}

		/// <summary>
		/// Tests object (class) inequality.
		/// </summary>
		public static bool operator !=([CanBeNull] EasyAEAdaptableParameters left, [CanBeNull] EasyAEAdaptableParameters right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Tests value-based object equality.
		/// </summary>
		public override bool Equals([CanBeNull] object obj)
		{
			// The null test must come before obj.GetType() below, or a null argument would throw.
			if (ReferenceEquals(null, obj))
				return false;
			// Shortcut for the same instance, taken before the type and member comparison.
			if (ReferenceEquals(this, obj))
				return true;
			// Requires the exact same runtime type, so instances of derived types never equal this
			// type's instances.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((EasyAEAdaptableParameters) obj);
		}

		/// <summary>
		/// Gets a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// MembersEqual always returns true, so all same-type instances are equal. A constant
			// hash is required to stay consistent with that.
			return 0;
		}

		#endregion

		#region Other Members

		/// <summary>
		/// Resets the value of this instance to its default value.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void Reset()
		{
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		[NotNull]
		public override string ToString()
		{
			// Default is built fresh and compared by value. Since MembersEqual is always true, any
			// instance of exactly this type prints "(Default)". Only derived types fall through to
			// the base ToString.
			if (this == Default)
			{
				return "(Default)";
			}
			return base.ToString();
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[Description("Occurs when a property value changes.")]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region _EasyAEAdaptableParameters Members

		/// <exclude/>
		string _EasyAEAdaptableParameters.DisplayString { get { return ToString(); } }

		/// <exclude/>
		string _EasyAEAdaptableParameters.StandardName
		{
			get { return ((_Parameters)this).StandardName; }
			set { ((_Parameters)this).StandardName = value; }
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Tests equality of standard members with another instance.
		/// </summary>
		/// <param name="other">
		/// The object to test equality with.
		/// </param>
		/// <returns>
		/// True if standard members are equal, or false otherwise.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		protected bool MembersEqual([NotNull] EasyAEAdaptableParameters other)
		{
			// The result starts as true and there are no members to compare yet. New members must
			// be combined into result here, and also reflected in GetHashCode.
			Contracts.Requires<ArgumentNullException>(other != null, "other");
			return true;
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged" /> event.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
		{
			// Copied to a local so a handler removed between the null test and the call cannot
			// cause a null dereference.
			var eventHandler = PropertyChanged;
			if (eventHandler != null)
				eventHandler(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region _EasyAEAdaptableParameters Members

		/// <exclude/>
		Type _EasyAEAdaptableParameters.GetType() { return base.GetType(); }

		#endregion
	}
}
