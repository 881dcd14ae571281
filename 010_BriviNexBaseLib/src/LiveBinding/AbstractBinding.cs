/*
 * Keeps the conversion settings and the value target of one binding, and raises PropertyChanged
 * whenever any of them changes, including changes made inside the current value target. Every
 * constructor path ends in Construct, which creates the designer container and gives the binding a
 * value target obtained by cloning the shared static default, so ValueTarget is non-null once
 * construction finishes. NewLinkingTarget combines the value target with the converter, converter
 * parameter, resolved culture and string format into a LinkingTarget. GetTargetDescription builds
 * a display string from the same state.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Linking;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.UnitTestLib.Testers;

namespace BriviNex.BaseLib.LiveBinding
{
	/// <summary>
	/// Base for all binding implementation classes.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Designable]
	[Tester(typeof(DefaultCtorTester))]
	[ComVisible(false)]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase",
		Justification = Globals.ContractSufficesJustification)]
	[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable",
		Justification = Globals.ContractSufficesJustification)]
	[CLSCompliant(true)]
	public class AbstractBinding : Component, IAbstractBinding, INotifyPropertyChanged
	{
		/// <summary>
		/// Empty string, used as the default StringFormat (meaning no formatting) and as the result
		/// of the description placeholders.
		/// </summary>
		public const string DefaultStringFormat = "";

		// Event declarations

		[Browsable(false)]
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		// Construction

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected AbstractBinding()
		{
			Construct();
		}

		/// <summary>
		/// The argument is only checked for null, and only after the chained parameterless
		/// constructor has already run Construct.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected AbstractBinding([NotNull] IAbstractBinding binding)
			: this()
		{
			ContractUtils.RequiresNotNull(binding, "binding");
		}

		/// <summary>
		/// The cast makes the chained call bind to the IAbstractBinding overload instead of
		/// recursing into this one.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected AbstractBinding([NotNull] AbstractBinding binding)
			: this((IAbstractBinding) binding)
		{
			ContractUtils.RequiresNotNull(binding, "binding");
		}

		/// <summary>
		/// Does not chain to the parameterless constructor, so it calls Construct itself after
		/// adding this component to the container, which then disposes it together with its other
		/// components.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected AbstractBinding([NotNull] IContainer container)
		{
			ContractUtils.RequiresNotNull(container, "container");
			container.Add(this);
			Construct();
		}

		// Static fields

		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public static ValueTarget DefaultValueTarget { get; private set; }

		/// <summary>
		/// Runs before any instance is created, so ResetValueTarget in each instance's Construct
		/// can rely on DefaultValueTarget being set.
		/// </summary>
		static AbstractBinding()
		{
			DefaultValueTarget = new ValueTarget();
		}

		/// <summary>
		/// The static default target must stay non-null; its setter is private and only the static
		/// constructor assigns it.
		/// </summary>
		[UsedImplicitlyAttribute]
		[ContractInvariantMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private static void ClassInvariant()
		{
			Contract.Invariant(DefaultValueTarget != null);
		}

		// Properties

		/// <summary>
		/// Specifies the converter to be used when getting and setting the target values.
		/// </summary>
		[Category("Value Conversion")]
		[DefaultValue(null)]
		[CanBeNull]
		[Description("Specifies the converter to be used when getting and setting the target values.")]
		[PropertyBehavior(true)]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public IDataConverter Converter
		{
			get { return _converter; }
			set
			{
				// Compares by reference, so assigning the same converter instance raises nothing,
				// while an equal but distinct instance counts as a change.
				if (ReferenceEquals(value, _converter))
					return;
				_converter = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The parameter to pass to the converter. The default is null.
		/// </summary>
		[Category("Value Conversion")]
		[DefaultValue(null)]
		[CanBeNull]
		[Description("The parameter to pass to the converter. The default is null.")]
		[TypeConverter(typeof(StringConverter))]
		[Localizable(false)]
		[PropertyBehavior(true)]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public object ConverterParameter
		{
			get { return _converterParameter; }
			set
			{
				// Uses object reference equality: assigning a boxed 5 twice raises PropertyChanged
				// both times, because each boxing makes a new object.
				if (value == _converterParameter)
					return;
				_converterParameter = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The culture in which to evaluate the converter.
		/// </summary>
		[Category("Value Conversion")]
		[DefaultValue(null)]
		[CanBeNull]
		[Description("The culture in which to evaluate the converter.")]
		[TypeConverter(typeof(CultureInfoConverter))]
		[PropertyBehavior(true)]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public CultureInfo Culture
		{
			get { return _culture; }
			set
			{
				// Reference comparison, so two distinct CultureInfo objects for the same culture
				// still count as a change.
				if (ReferenceEquals(value, _culture))
					return;
				_culture = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// A string that specifies how to format the bound value. An empty string means no formatting.
		/// </summary>
		[Category("Value Conversion")]
		[DefaultValue(DefaultStringFormat)]
		[Description("A string that specifies how to format the bound value. An empty string means no formatting.")]
		[PropertyBehavior(true)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public string StringFormat
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();

				return _stringFormat;
			}
			set
			{
				// Null is rejected rather than treated as no formatting, which is the empty
				// string. String == compares contents, so assigning an equal string raises
				// nothing.
				ContractUtils.RequiresNotNull(value, "value");
				if (value == _stringFormat)
					return;
				_stringFormat = value;
				OnPropertyChanged();
			}
		}

		// Methods

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[NotNull]
		public virtual string GetMappingDescription()
		{
			// Placeholder
			return DefaultStringFormat;
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[NotNull]
		public virtual string GetSourceDescription()
		{
			// Placeholder
			return DefaultStringFormat;
		}

		/// <summary>
		/// Prefixes the target text with an asterisk and a space when a converter is set or
		/// StringFormat is non-empty. For target text T and StringFormat "{0:N2}" the result is "*
		/// T"; with no converter and an empty format it is just "T".
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual string GetTargetDescription()
		{
			// Prefers the type converter registered for the runtime type of the value target when
			// it can produce a string, and falls back to ToString otherwise.
			Type valueTargetType = ValueTarget.GetType();
			TypeConverter typeConverter = TypeDescriptor.GetConverter(valueTargetType);
			string target;
			if (typeConverter.CanConvertTo(typeof (string)))
			{
				target = (string) typeConverter.ConvertTo(ValueTarget, typeof (string));
			}
			else
			{
				target = ValueTarget.ToString();
			}
			string conversion = Converter != null || !string.IsNullOrEmpty(StringFormat) ? "* " : "";
			return conversion + target;
		}

		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[Category("Target")]
		[Description("Determines what to bind (object and member) in the program.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ValueTarget ValueTarget
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<ValueTarget>();

				return _valueTarget;
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
				if (ReferenceEquals(value, _valueTarget))
					return;
				// The old target is null only during the first assignment from Construct.
				// Unsubscribing before replacing it stops the old target from raising
				// notifications for this binding and from holding a reference to it.
				if (_valueTarget != null)
					_valueTarget.PropertyChanged -= ValueTargetOnPropertyChanged;
				_valueTarget = value;
				// Subscribing lets edits inside the value target surface as a ValueTarget change
				// of this binding.
				_valueTarget.PropertyChanged += ValueTargetOnPropertyChanged;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// This is the empty string unless a derived class overrides GetSourceDescription.
		/// </summary>
		[NotNull]
		public override string ToString()
		{
			return GetSourceDescription();
		}

		/// <summary>
		/// Runs from the constructors, before any derived constructor body. InitializeComponent
		/// creates the container released in Dispose, and ResetValueTarget sets up the non-null
		/// ValueTarget that the getter promises.
		/// </summary>
		protected virtual void Construct()
		{
			InitializeComponent();
			ResetValueTarget();
		}

		/// <summary>
		/// Creates a new linking target object.
		/// </summary>
		/// <returns>A newly created linking target object.</returns>
		/// <exception cref="InvalidOperationException">
		/// This object is not in state where creating a linking target is possible (<see cref="ValueTarget"/>.
		/// <see cref="ValueTarget.TargetComponent"/> is null).
		/// </exception>
		/// <seealso cref="NewLinkingTarget"/>
		[NotNull]
		protected virtual LinkingTarget CreateLinkingTarget()
		{
			// Fails with InvalidOperationException when the value target has no target component,
			// before NewLinkingTarget is reached.
			ContractUtils.RequiresNotNullState(ValueTarget.TargetComponent, Resource1.BindingBase_CreateLinkingTarget_NullTargetComponent);
			ContractUtils.EnsuresNotNullResult<LinkingTarget>();

			return NewLinkingTarget(ValueTarget);
		}

		[NotNull]
		protected virtual CultureInfo DetermineTargetCulture()
		{
			ContractUtils.EnsuresNotNullResult<CultureInfo>();

			// A null Culture resolves to the thread's current culture at the time of this call,
			// not at the time the property was set.
			return Culture ?? CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Creates a new linking target object from a specified value target object.
		/// </summary>
		/// <param name="valueTarget">Value target to convert from.</param>
		/// <returns>A newly created linking target object.</returns>
		/// <exception cref="InvalidOperationException">
		/// This object is not in state where creating a linking target is possible (<see cref="ValueTarget"/>.
		/// <see cref="ValueTarget.TargetComponent"/> is null).
		/// </exception>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		protected virtual LinkingTarget NewLinkingTarget([NotNull] ValueTarget valueTarget)
		{
			ContractUtils.RequiresNotNull(valueTarget, "valueTarget");
			Contract.Requires<ArgumentException>(ValueTarget.TargetComponent != null,
				Resource1.MappingBinding_NewLinkingTarget_ValueTarget_TargetComponent_Null);
			ContractUtils.EnsuresNotNullResult<LinkingTarget>();

			// Copies this binding's conversion settings onto the new linking target. Culture is
			// passed already resolved, so it is never null here.
			LinkingTarget result = LinkingTarget.Create(valueTarget);
			result.Converter = Converter;
			result.ConverterParameter = ConverterParameter;
			result.Culture = DetermineTargetCulture();
			result.StringFormat = StringFormat;
			return result;
		}

		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		protected void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
		{
			// Reads the event into a local once, so a handler removed between the check and the
			// call cannot cause a null invocation. CallerMemberName fills in propertyName, for
			// example "Converter" when called from that property's setter.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void ResetValueTarget()
		{
			// Assigns the clone rather than the shared default itself, so the subscription made in
			// the ValueTarget setter does not attach to the static instance.
			ValueTarget = DefaultValueTarget.Clone();
		}

		/// <summary>
		/// By the ShouldSerialize naming convention, the designer writes ValueTarget out only when
		/// this returns true, that is, when the current target compares unequal to the shared
		/// default.
		/// </summary>
		protected bool ShouldSerializeValueTarget()
		{
			return ValueTarget != DefaultValueTarget;
		}

		[UsedImplicitlyAttribute]
		[ContractInvariantMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void ObjectInvariant()
		{
			Contract.Invariant(_stringFormat != null);
		}

		private void ValueTargetOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
		{
			ContractUtils.RequiresNotNull(sender, "sender");
			ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");
			// A change inside the value target is a change of the binding's ValueTarget property.
			OnPropertyChanged("ValueTarget");
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, not from a finalizer, then
		/// lets Component finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
		#endregion
		// Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private string _stringFormat = DefaultStringFormat;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private IDataConverter _converter;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private object _converterParameter;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private CultureInfo _culture;
		/// <summary>
		/// Assigned only through the ValueTarget setter, so the PropertyChanged subscription always
		/// belongs to the stored target.
		/// </summary>
		[SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant", Justification = Globals.ContractSufficesJustification)]
		[NotNull]
		private ValueTarget _valueTarget;
		[CanBeNull]
		private IContainer components;
	}
}
