using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
using BriviNex.EasyOpc.Engine;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
	//-----------------------------------------------
	// EasyAESharedParameters
	//-----------------------------------------------

	/// <summary>
	/// Defines parameters that are always shared
	/// by all instances of <see cref="EasyAEComponent"/>.
	/// </summary>
	[Serializable]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAESharedParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ComVisible(true)]
	[Description("Parameters that are always shared by all instances of the component.")]
	[Designable]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_EasyAESharedParameters))]
	[Guid("7822C234-2EB1-4B5D-926D-B0B565719E8E")]
	[CLSCompliant(true)]
	[Instances(typeof(EasyAESharedParameters))]
	[MembersFrom(typeof(_Parameters))]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class EasyAESharedParameters: Parameters, _EasyAESharedParameters, INotifyPropertyChanged
	{
		//--------------------------
		// Constructors & destructor
		//--------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="EasyAESharedParameters"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public EasyAESharedParameters()
			: this(EasyAEEngineParameters.Default, EasyMachineParameters.Default,
				EasyAEClientParameters.Default, EasyAELinkParameters.Default)
		{
			}

		/// <summary>
		/// Initializes a new instance of the <see cref="EasyAESharedParameters"/> class,
		/// using the specified parameter objects.
		/// </summary>
		/// <param name="engine">
		/// An instance of <see cref="EasyAEEngineParameters"/>
		/// containing parameters that influence the behavior of the component on the engine (global) level.
		/// </param>
		/// <param name="machine">
		/// An instance of <see cref="EasyMachineParameters"/>
		/// containing parameters related to operations that target a specific computer
		/// but not a specific OPC server, such as browsing for OPC servers using various methods.
		/// </param>
		/// <param name="client">
		/// An instance of <see cref="EasyAEClientParameters"/>
		/// containing parameters that influence operations that target a specific OPC server as a whole.
		/// </param>
		/// <param name="link">
		/// An instance of <see cref="EasyAELinkParameters"/>
		/// containing parameters that influence how EasyOPC works with OPC event subscriptions.
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public EasyAESharedParameters([NotNull] EasyAEEngineParameters engine,
			[NotNull] EasyMachineParameters machine,
			[NotNull] EasyAEClientParameters client, [NotNull] EasyAELinkParameters link)
		{
			// All four arguments are checked before any assignment, so a null argument never
			// leaves a half-built instance with only some children subscribed.
			if (engine == null)
				throw new ArgumentNullException(nameof(engine));
			if (machine == null)
				throw new ArgumentNullException(nameof(machine));
			if (client == null)
				throw new ArgumentNullException(nameof(client));
			if (link == null)
				throw new ArgumentNullException(nameof(link));

			// Assigning through the setters rather than the fields is what attaches the change
			// handlers to each child. Because the setters call the virtual OnPropertyChanged, an
			// override in a derived class runs here, before that class's own constructor body.
			Engine = engine;
			Machine = machine;
			Client = client;
			Link = link;
		}

		//--------------------------
		// Fields
		//--------------------------

		#pragma warning disable 649
		[field: NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		#pragma warning restore 649
		// These fields are null only until the constructor assigns them. The setters reject null,
		// so the fields are never null afterwards.
		[NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)] private EasyAEClientParameters _client;
		[NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)] private EasyAEEngineParameters _engine;
		[NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)] private EasyAELinkParameters _link;
		[NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)] private EasyMachineParameters _machine;

		//--------------------------
		// Public methods
		//--------------------------

		/// <summary>
		/// Gets the instance of <see cref="EasyAESharedParameters"/>
		/// that has all property values set to their default (initialized) values.
		/// </summary>
		[NotNull]
		public static EasyAESharedParameters Default
		{
			// Every read builds a new instance, so changing the returned object never affects
			// other callers. Each comparison against Default allocates.
			get { return new EasyAESharedParameters(); }
		}

		/// <summary>
		/// Indicates whether two parameter objects are considered equal.
		/// </summary>
		/// <remarks>
		/// Please see the <see cref="Object.GetHashCode">GetHashCode</see> topic
		/// for information about the hashing algorithm.
		/// </remarks>
		public static bool operator ==([CanBeNull] EasyAESharedParameters left,
			[CanBeNull] EasyAESharedParameters right)
		{
			// Object.Equals returns true when both sides are null, false when only one is, and
			// otherwise calls left.Equals(right).
			return Object.Equals(left, right);
		}

		/// <summary>
		/// Indicates whether two parameter objects are not considered equal.
		/// </summary>
		/// <remarks>
		/// Please see the <see cref="Object.GetHashCode">GetHashCode</see> topic
		/// for information about the hashing algorithm.
		/// </remarks>
		public static bool operator !=([CanBeNull] EasyAESharedParameters left,
			[CanBeNull] EasyAESharedParameters right)
		{
			return (!Object.Equals(left, right));
		}

		#region _EasyAESharedParameters implementation

		/// <summary>
		/// Gets or sets the value of the property <see cref="Client"/>.
		/// </summary>
		[ValidValues(typeof(EasyAEClientParameters))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[PropertyBehavior(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Contains parameters that influence operations that target a specific OPC server as a whole.")]
		[ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAEClientParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		public EasyAEClientParameters Client
		{
			get { return _client; }
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				// When the new value compares equal to the current one, nothing is rewired and no
				// change is raised.
				if (value == _client)
					return;

				// The field is null only during construction, before its first assignment.
				// Unsubscribing from the old object stops its later changes from being forwarded,
				// and stops it from keeping this instance reachable through the handler.
				if (HasClient())
				{
					_client.PropertyChanged -= ClientOnPropertyChanged;
				}

				_client = value;

				_client.PropertyChanged += ClientOnPropertyChanged;

				// Raised only after the field and subscription are updated, so a handler reading
				// Client sees the new object.
				OnPropertyChanged("Client");
			}
		}

		/// <summary>
		/// Gets or sets the value of the property <see cref="Engine"/>.
		/// </summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAEEngineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
		[ValidValues(typeof(EasyAEEngineParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PropertyBehavior(true)]
		public EasyAEEngineParameters Engine
		{
			get { return _engine; }
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value == _engine)
					return;

				if (HasEngine())
				{
					_engine.PropertyChanged -= EngineOnPropertyChanged;
				}

				_engine = value;

				_engine.PropertyChanged += EngineOnPropertyChanged;

				OnPropertyChanged("Engine");
			}
		}

		/// <summary>
		/// Gets or sets the value of the property <see cref="Link"/>.
		/// </summary>
		[Description("A \"link\" represents a live subscription connection to OPC events." +
			" Contains parameters that influence how EasyOPC works with OPC event subscriptions.")]
		[ValidValues(typeof(EasyAELinkParameters))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyOPC")]
		[PropertyBehavior(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ValidValues("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAELinkParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		public EasyAELinkParameters Link
		{
			get { return _link; }
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value == _link)
					return;

				if (HasLink())
				{
					_link.PropertyChanged -= LinkOnPropertyChanged;
				}

				_link = value;

				_link.PropertyChanged += LinkOnPropertyChanged;

				OnPropertyChanged("Link");
			}
		}

		/// <summary>
		/// Gets or sets the value of the property <see cref="Machine"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ValidValues(typeof(EasyMachineParameters))]
		[PropertyBehavior(true)]
		[Description("Contains parameters related to operations that target a specific computer" +
			" but not a specific OPC server, such as browsing for OPC servers using various methods.")]
		[ValidValues("BriviNex.EasyOpcClassicFactory.Engine.EasyMachineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public EasyMachineParameters Machine
		{
			get { return _machine; }
			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value == _machine)
					return;

				if (HasMachine())
				{
					_machine.PropertyChanged -= MachineOnPropertyChanged;
				}

				_machine = value;

				_machine.PropertyChanged += MachineOnPropertyChanged;

				OnPropertyChanged("Machine");
			}
		}

		/// <summary>
		/// Tests whether the current instance has value equivalent to those of the specified object.
		/// </summary>
		/// <param name="obj">Another parameter object to compare with for equivalence.</param>
		/// <returns>
		/// 	<strong>true</strong> if <paramref name="obj"/> represents
		///  the same parameter identification setting as the current instance;
		///  otherwise, <strong>false</strong>.
		/// </returns>
		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Only the exact runtime type matches, so a derived instance never equals a base
			// instance, and Equals stays symmetric.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((EasyAESharedParameters)obj); // Slight performance penalty of cast ignored.
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current instance.</returns>
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = 0;
				// Overflow wraps instead of throwing. With a Client hash of 1 and an Engine hash
				// of 2, the first two steps give 1 and then 397 ^ 2 = 399. Any member added to
				// MembersEqual must also be mixed in here, or equal objects could hash
				// differently.
				hashCode = (hashCode * 397) ^ Client.GetHashCode();
				hashCode = (hashCode * 397) ^ Engine.GetHashCode();
				hashCode = (hashCode * 397) ^ Machine.GetHashCode();
				hashCode = (hashCode * 397) ^ Link.GetHashCode();
				return hashCode;
			}
		}

		/// <summary>
		/// Sets all public properties of this object to their default values.
		/// </summary>
		public void Reset()
		{
			// Each reset goes through its setter, so the handlers move to the new default objects,
			// and a change can be raised for every member.
			ResetClient();
			ResetEngine();
			ResetMachine();
			ResetLink();
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		[NotNull]
		public override string ToString()
		{
			// This builds a fresh Default and compares all four members on every call.
			return (this == Default) ? "(Default)" : base.ToString();
		}
		#endregion

		//--------------------------
		// Protected methods
		//--------------------------

		/// <summary>
		/// Determines whether the specified <see cref="EasyAESharedParameters"/> instance has same values of their members
		/// (not including inherited members such as derived from <see cref="Parameters"/>) as the
		/// specified instance of <see cref="EasyAESharedParameters"/>.
		/// </summary>
		/// <remarks>
		/// Please see the <see cref="GetHashCode">GetHashCode</see> topic
		/// for information about the hashing algorithm.
		/// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] EasyAESharedParameters other)
		{
			if (other == null)
				throw new ArgumentNullException(nameof(other));

			// Equality covers exactly these four members, in step with GetHashCode.
			return Client.Equals(other.Client) && Engine.Equals(other.Engine)
				&& Machine.Equals(other.Machine) && Link.Equals(other.Link);
		}

		/// <summary>
		/// Raises the PropertyChanged event, specifying the name of the property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
		{
			// The handler is copied to a local so that a concurrent remove between the null test
			// and the call cannot cause a null dereference.
			var handler = _propertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void ResetClient()
		{
			Client = EasyAEClientParameters.Default;
		}

		protected bool ShouldSerializeClient()
		{
			// This follows the designer convention: the property is written only when it differs
			// from a freshly built default.
			return Client != EasyAEClientParameters.Default;
		}

		protected void ResetEngine()
		{
			Engine = EasyAEEngineParameters.Default;
		}

		protected bool ShouldSerializeEngine()
		{
			// This is the same rule as for Client, applied to Engine.
			return Engine != EasyAEEngineParameters.Default;
		}

		protected void ResetLink()
		{
			Link = EasyAELinkParameters.Default;
		}

		protected bool ShouldSerializeLink()
		{
			// This is the same rule as for Client, applied to Link.
			return Link != EasyAELinkParameters.Default;
		}

		protected void ResetMachine()
		{
			Machine = EasyMachineParameters.Default;
		}

		protected bool ShouldSerializeMachine()
		{
			// This is the same rule as for Client, applied to Machine.
			return Machine != EasyMachineParameters.Default;
		}

		//--------------------------
		// Events
		//--------------------------

		[Description("Occurs when a property value changes.")]
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler initialValue = _propertyChanged;
				PropertyChangedEventHandler combinedValue;
				do
				{
					combinedValue = initialValue;
					var newValue = (PropertyChangedEventHandler)(Delegate.Combine(combinedValue, value));
					// The swap only succeeds if no other thread replaced the delegate since it was
					// read; otherwise the loop retries with the newer value, so a concurrent add
					// or remove is never lost. The remove accessor below follows the same rule.
					initialValue = Interlocked.CompareExchange(ref _propertyChanged, newValue, combinedValue);
				} while (!ReferenceEquals(initialValue, combinedValue));
			}
			remove
			{
				PropertyChangedEventHandler initialValue = _propertyChanged;
				PropertyChangedEventHandler combinedValue;
				do
				{
					combinedValue = initialValue;
					var newValue = (PropertyChangedEventHandler)(Delegate.Remove(combinedValue, value));
					initialValue = Interlocked.CompareExchange(ref _propertyChanged, newValue, combinedValue);
				} while (!ReferenceEquals(initialValue, combinedValue));
			}
		}

		string _EasyAESharedParameters.DisplayString
		{
			// This shows "(Default)" when every member equals its default value.
			get { return ToString(); }
		}

		string _EasyAESharedParameters.StandardName
		{
			// The cast reaches the interface implementation inherited from Parameters, which
			// cannot be called by name because it is implemented explicitly.
			get { return ((_Parameters)this).StandardName; }
			set { ((_Parameters)this).StandardName = value; }
		}
		#region Event handlers

		private void ClientOnPropertyChanged([NotNull] object sender, [NotNull]
			PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Nested changes are re-raised with the child property's name as a prefix. For
			// example, a change of "Foo" on the client object reaches listeners here as
			// "Client.Foo".
			OnPropertyChanged("Client." + propertyChangedEventArgs.PropertyName);
		}

		private void EngineOnPropertyChanged([NotNull] object sender, [NotNull]
			PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnPropertyChanged("Engine." + propertyChangedEventArgs.PropertyName);
		}

		[ContractVerification(false)]
		private bool HasClient()
		{
			// The field is declared not-null, but it is still null until the constructor's first
			// assignment; this check exists for that window only.
			return _client != null;
		}

		[ContractVerification(false)]
		private bool HasEngine()
		{
			return _engine != null;
		}

		[ContractVerification(false)]
		private bool HasLink()
		{
			return _link != null;
		}

		[ContractVerification(false)]
		private bool HasMachine()
		{
			return _machine != null;
		}

		private void LinkOnPropertyChanged([NotNull] object sender, [NotNull]
			PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnPropertyChanged("Link." + propertyChangedEventArgs.PropertyName);
		}

		private void MachineOnPropertyChanged([NotNull] object sender, [NotNull]
			PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnPropertyChanged("Machine." + propertyChangedEventArgs.PropertyName);
		}
		#endregion

		#region _EasyAESharedParameters implementation

		Type _EasyAESharedParameters.GetType()
		{
			// This returns the runtime type, which can be a derived class.
			return GetType();
		}
		#endregion
	}
}
