using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.ExtensionsRepository;
using BriviNex.EasyOpc.Integration;
using BriviNex.EasyOpc.UA.Integration;
using BriviNex.EasyOpc.UA.Specification;


namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// UA write parameters describing a particular kind of write point
    /// that determines the value attribute of the node designated by a UA expanded node ID.
    /// </summary>
    [TypeConverter(typeof(UAAttributePointWriteParametersTypeConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAAttributePointWriteParameters : Parameters, ICloneable, INotifyPropertyChanged
    {
        #region AsString Serialized Representation

        /// <summary>
        /// String representation of the <see cref="Default">Default</see> state.
        /// </summary>
        public const string DefaultAsString = "";

        /// <summary>
        /// The default value of the <see cref="ValueOnly"/> property.
        /// </summary>
        public const bool DefaultValueOnly = true;

        /// <summary>
        /// The default value of the <see cref="ValueType"/> property.
        /// </summary>
        public const Type DefaultValueType = null;

        /// <summary>
        /// The default value of the <see cref="ValueTypeCode"/> property.
        /// </summary>
        public const TypeCode DefaultValueTypeCode = TypeCode.Empty;

        #endregion


        #region Constructors

        /// <summary>
        /// A constructor that sets all the parameters to their default values.
        /// </summary>
        public UAAttributePointWriteParameters()
        {
        }

        /// <summary>
        /// A constructor that copies parameter values from another instance (otherwise using default values).
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAttributePointWriteParameters([NotNull] UAAttributePointWriteParameters parameters)
        {
            ContractUtils.RequiresNotNull(parameters, "parameters");
            ValueOnly = parameters.ValueOnly;
            ValueTypeFullName = parameters.ValueTypeFullName;
        }

        #endregion


        #region Class methods

        /// <summary>
        /// The default <see cref="UAAttributePointWriteParameters"/> instance.
        /// </summary>
        [NotNull]
        public static UAAttributePointWriteParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointWriteParameters>();
                return new UAAttributePointWriteParameters();
            }
        }

        #endregion


        #region Operator Overloadings
        // The operator overloads below cannot be obtained by inheritance.

        /// <summary>
        /// Standard equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UAAttributePointWriteParameters left, [CanBeNull] UAAttributePointWriteParameters right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Standard inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UAAttributePointWriteParameters left, [CanBeNull] UAAttributePointWriteParameters right)
        {
            return !(left == right);
        }
        #endregion


        #region Public Properties

        /// <summary>
        /// Determines whether only the value part will be written.
        /// </summary>
        [Description("Determines whether only the value part will be written.")]
        [DefaultValue(DefaultValueOnly)]
        [PropertyBehavior(true)]
        [ValidValue(true)]
        [ValidValue(false)]
        public bool ValueOnly
        {
            get { return _valueOnly; }
            set
            {
                var oldValue = _valueOnly;
                _valueOnly = value;
                if (ValueOnly != oldValue)
                    this.OnPropertyChanged();
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _valueOnly = DefaultValueOnly;

        /// <summary>
        /// Specifies the type that should be used when writing the Value attribute.
        /// </summary>
        [Description("Specifies the type that should be used when writing the Value attribute.")]
        [DefaultValue(DefaultValueType)]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ValidValues("BriviNex.BaseLibFactory.TypeInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public Type ValueType
        {
            get { return !ValueTypeFullName.IsEmpty() ? Type.GetType(ValueTypeFullName, true) : null; }
            set { ValueTypeFullName = (value != null) ? value.FullName ?? "" : ""; }
        }

        /// <summary>
        /// The fully qualified name of the value type. Empty for automatic determination.
        /// </summary>
        [Description("The fully qualified name of the value type. Empty for automatic determination.")]
        [DefaultValue("")]
        [ValidValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.TypeFullNameInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NotNull]
        public string ValueTypeFullName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _valueTypeFullName;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _valueTypeFullName = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull] private string _valueTypeFullName = "";

        /// <summary>
        /// Specifies the type code that should be used when writing the Value attribute.
        /// </summary>
        [Description("Specifies the type code that should be used when writing the Value attribute.")]
        [DefaultValue(DefaultValueTypeCode)]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(TypeCode))]
        [XmlIgnore]
        [IgnoreDataMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public TypeCode ValueTypeCode
        {
            get
            {
                return Type.GetTypeCode(ValueType);
            }
            set { ValueType = TypeCodeUtilities.GetType(value); }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        [NotNull]
        public UAAttributePointWriteParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<UAAttributePointWriteParameters>();

            return (UAAttributePointWriteParameters)ParametersUtilities.CreateClone(this);
        }
        #endregion


        #region Private Methods (Equality and Hashing)

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAAttributePointWriteParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = ValueOnly.GetHashCode();
                result = (result*397) ^ (ValueType != null ? ValueType.GetHashCode() : 0);
                return result;
            }
        }

        #endregion


        #region Private Methods (Equality)

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// True if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
#if !HAVE_BRIVINEX_CODEANALYSIS_RULES
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
#endif
        protected bool Equals([NotNull] UAAttributePointWriteParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return base.Equals(other);
        }
        #endregion


        #region Overrides
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return ValueOnly ? "ValueOnly" : DefaultAsString;
        }

        #endregion


        #region ICloneable Members

        // Explicit interface member implementation makes the Clone() method typed, while fulfilling the ICloneable interface.
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region INotifyPropertyChanged Members

        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Occurs when a property value is changed in the component.
        /// </summary>
        // Suppressing for PropertyGridEx
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var h = _propertyChanged;
                PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    var n = (PropertyChangedEventHandler)(Delegate.Combine(a, value));
                    h = Interlocked.CompareExchange(ref _propertyChanged, n, a);
                } while (h != a);
            }
            remove
            {
                var h = _propertyChanged;
                PropertyChangedEventHandler a;
                do
                {
                    a = h;
                    var n = (PropertyChangedEventHandler)(Delegate.Remove(a, value));
                    h = Interlocked.CompareExchange(ref _propertyChanged, n, a);
                } while (h != a);
            }
        }
        #endregion


        #region Contract Invariants

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_valueTypeFullName != null);
        }
        #endregion


        #region OnXxx Methods

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
#if !HAVE_BRIVINEX_CODEANALYSIS_RULES
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
#endif
        protected void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            var propertyChangedEventHandler = _propertyChanged;
            if (propertyChangedEventHandler != null)
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
