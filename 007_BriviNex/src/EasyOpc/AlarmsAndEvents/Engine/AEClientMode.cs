using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using Contracts = System.Diagnostics.Contracts.Contract;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
	/// <summary>
	/// Specifies how various operations are performed on OPC Alarms&amp;Events servers.
	/// </summary>
	[Instances(typeof(AEClientMode))]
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
	[ComDefaultInterface(typeof(_AEClientMode))]
	[ComVisible(true)]
	[CLSCompliant(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	[Guid("4F957EAA-DDE4-470F-9E1C-F2640E5A387A")]
	[Description("Specifies how various operations are performed on OPC Alarms&Events servers.")]
	[MembersFrom(typeof(_Parameters))]
	[Designable]
	public class AEClientMode : Parameters, _AEClientMode
	{
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public AEClientMode() {}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="mode">
		/// Object whose properties should be copied to this instance.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
		public AEClientMode([NotNull] AEClientMode mode) : this()
		{
			// Precondition only: this class declares no data members, so there is nothing to copy
			// from mode. A null argument is still rejected, so the copy-constructor contract
			// matches classes that do copy.
			Contracts.Requires<ArgumentNullException>(mode != null, "mode");
		}

		#endregion

		#region Standard Data Members

		/// <summary>
		/// Returns a default value of this type.
		/// </summary>
		[NotNull]
		public static AEClientMode Default { get { return new AEClientMode(); } }

		#endregion

		#region Equality

		/// <summary>
		/// Tests object (class) equality.
		/// </summary>
		public static bool operator ==([CanBeNull] AEClientMode clientMode1, [CanBeNull] AEClientMode clientMode2)
		{
			// Reference check first: this covers both operands being null, and the same instance,
			// without calling Equals.
			if (ReferenceEquals(clientMode1, clientMode2))
				return true;
			// Only one side can be null here. Returning early keeps Equals from being called on a
			// null reference.
			if (ReferenceEquals(clientMode1, null) || ReferenceEquals(clientMode2, null))
				return false;
			// Both are non-null. Value comparison is delegated to the Equals override.
			return clientMode1.Equals(clientMode2);
		}

		/// <summary>
		/// Tests object (class) inequality.
		/// </summary>
		public static bool operator !=([CanBeNull] AEClientMode clientMode1, [CanBeNull] AEClientMode clientMode2)
		{
			// Defined through == so the two operators can never disagree.
			return (!(clientMode1 == clientMode2));
		}

		#endregion

		#region Copying

		/// <summary>
		/// Copies the properties of this instance to the specified target instance.
		/// </summary>
		/// <param name="target">
		/// Instance to which to copy the properties of this instance.
		/// </param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void CopyTo([NotNull] AEClientMode target)
		{
			// Precondition only: there are no members to transfer, but a null target is still
			// rejected.
			Contracts.Requires<ArgumentNullException>(target != null, "target");
		}

		#endregion

		#region Object Element Equality

		/// <summary>
		/// Tests value-based object equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Requires the exact same runtime type, so a derived instance never equals a base
			// instance. This keeps Equals symmetric.
			if ((obj == null) || (GetType() != obj.GetType()))
				return false;
			// The cast cannot fail because the types were just checked to be identical.
			return MembersEqual((AEClientMode) obj);
		}

		/// <summary>
		/// Gets a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// MembersEqual always returns true, so all instances of one type are equal. A constant
			// hash keeps the rule that equal objects have equal hashes.
			return 0;
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[Description("Occurs when a property value changes.")]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region _AEClientMode Members

		/// <exclude/>
		string _AEClientMode.DisplayString { get { return ToString(); } }

		/// <exclude/>
		string _AEClientMode.StandardName
		{
			// Forwards to the _Parameters implementation, so both COM interfaces read and write
			// one shared value.
			get { return ((_Parameters)this).StandardName; }
			set { ((_Parameters)this).StandardName = value; }
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Tests equality of standard members with another instance.
		/// </summary>
		/// <param name="clientMode">
		/// The object to test equality with.
		/// </param>
		/// <returns>
		/// True if standard members are equal, or false otherwise.
		/// </returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		protected bool MembersEqual([NotNull] AEClientMode clientMode)
		{
			// The result starts as true and there are no members to compare yet. Any member added
			// later must be combined into result here, and included in GetHashCode.
			Contracts.Requires<ArgumentNullException>(clientMode != null, "clientMode");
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

		#region _AEClientMode Members

		/// <exclude/>
		Type _AEClientMode.GetType() { return base.GetType(); }

		#endregion
	}
}
